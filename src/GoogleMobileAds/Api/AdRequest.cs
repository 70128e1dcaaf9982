/*
 * Describes an ad load as a list of test device ids gathered through a chained Builder.
 * AddTestDevice returns the builder so that calls can be chained. Build hands the request its own
 * copy of the list, so devices added to the same builder later never reach a request already
 * built.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// What an ad load asks for. Devices added with AddTestDevice get test ads.
    /// </summary>
    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public List<string> TestDevices { get; private set; }

        /// <summary>
        /// The constructor is private, so Builder.Build is the only way to make a request.
        /// </summary>
        private AdRequest(List<string> testDevices)
        {
            TestDevices = testDevices;
        }

        public class Builder
        {
            private List<string> testDevices = new List<string>();

            public Builder AddTestDevice(string deviceId)
            {
                testDevices.Add(deviceId);
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(new List<string>(testDevices));
            }
        }
    }
}
