using UnityEngine;
using Xunit;

// The scripts and the engine stand-in keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads one of the example's scenes afresh, at 50 frames a second with no key or axis held.
static class Play {

    public static void Load (string scene) {
        Scenes.Register();
        Input.ResetInputAxes();
        Time.deltaTime = 0.02f;
        Application.quitRequested = false;
        Application.LoadLevel(scene);
        Engine.Frame();
    }
}
