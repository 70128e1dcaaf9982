/*
 * Plays the race scene frame by frame and checks what gamecar sets in response to pedals, speed,
 * steering and crashes. That covers wheel torques, brake torque, audio pitch, smoke, lights, speed
 * text, needle angle, acc, position and the crash interstitial. Each test loads "cAR1" afresh and
 * reads the car from Scenes.car, which the race builder assigns. Program.Run supplies timed
 * stretches of frames at 0.02 s each.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class CarTests {

    [Fact]
    public void PedalsDriveHoldAndBrakeTheCarWithTheLights () {
        // Scenes.car refers to the car of this load only after the race builder has run.
        Play.Load("cAR1");
        gamecar car = Scenes.car;
        Rigidbody body = car.GetComponent<Rigidbody>();
        car.AccDown();
        Engine.Frame();
        // One frame with the accelerator down puts -60000 torque on all four wheels, negative
        // because the car drives towards -z.
        Assert.All(new[] { car.T1, car.T2, car.T3, car.T4 }, wheel => Assert.Equal(-60000f, wheel.motorTorque));
        Assert.True(car.part.GetComponent<ParticleSystem>().isPlaying && car.part2.GetComponent<ParticleSystem>().isPlaying);

        car.AccUP();
        Engine.Frame();
        // After release, the test checks brake torque on T3 and T4 only, together with an audio
        // pitch of 0.5.
        Assert.Equal(3000000f, car.T3.brakeTorque);
        Assert.Equal(3000000f, car.T4.brakeTorque);
        Assert.Equal(0.5f, car.GetComponent<AudioSource>().pitch);
        Assert.False(car.part.GetComponent<ParticleSystem>().isPlaying);

        // -30 m/s is 108 km/h.
        body.velocity = new Vector3(0, 0, -30);
        Engine.Frame();
        car.BrkDown();
        Assert.True(car.Light1.activeSelf && car.Light2.activeSelf);
        // After 25 frames of braking the car still moves, and after 15 more it has stopped
        // exactly, with the speed text reading "0".
        Program.Run(0.5f);
        Assert.True(body.velocity.z < -1);
        Program.Run(0.3f);
        Assert.Equal(0f, body.velocity.magnitude);
        Assert.Equal("0", car.CarSpeed.text);
        Assert.True(car.Light1.activeSelf && car.Light2.activeSelf);
        car.BrkUP();
        // The lights follow the brake pedal: on from BrkDown until BrkUP.
        Assert.False(car.Light1.activeSelf || car.Light2.activeSelf);
    }

    [Fact]
    public void SpeedTextNeedleGearPitchAndTopSpeedFollowTheSpeed () {
        Play.Load("cAR1");
        gamecar car = Scenes.car;
        Rigidbody body = car.GetComponent<Rigidbody>();
        car.AccDown();
        // 25 m/s times 3.6 gives the 90 km/h shown in the speed text.
        body.velocity = new Vector3(0, 0, -25);
        Engine.Frame();
        Assert.Equal("90", car.CarSpeed.text);
        Assert.Equal(-63f, car.needle.GetComponent<RectTransform>().eulerAngles.z, 3);
        // 90 km/h lies in the gear band from 80 to 120.
        Assert.Equal(0.75f, car.GetComponent<AudioSource>().pitch, 3);

        // -60 m/s is 216 km/h. Two frames later the speed has been cut to 150 km/h, about 41.67
        // m/s, and motor torque is 0.
        body.velocity = new Vector3(0, 0, -60);
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(150 / 3.6f, body.velocity.magnitude, 3);
        Assert.Equal(0f, car.T1.motorTorque);
    }

    [Fact]
    public void AccelerationClimbsWhileHeldAndSnapsToTheSpeedBandOnRelease () {
        Play.Load("cAR1");
        gamecar car = Scenes.car;
        Rigidbody body = car.GetComponent<Rigidbody>();
        body.velocity = new Vector3(0, 0, -30);
        car.AccDown();
        // Ten frames held at 108 km/h bring acc to 65. On release it becomes 200 at that speed,
        // and two frames at 36 km/h bring it to 60.
        Program.Run(0.2f);
        Assert.Equal(65f, car.acc);
        car.AccUP();
        Engine.Frame();
        Assert.Equal(200f, car.acc);
        body.velocity = new Vector3(0, 0, -10);
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(60f, car.acc);
    }

    [Fact]
    public void SteeringLightsThatSideAndMovesTheCarAndCentringPutsTheLightsOut () {
        Play.Load("cAR1");
        gamecar car = Scenes.car;
        float start = car.transform.position.x;
        // An axis of 1 makes StrrNew.tmp2 equal 30. After 25 frames, Light1 is on, x has fallen
        // and the yaw is 30 / 3.5, about 8.571 degrees.
        Input.SetAxis("Horizontal", 1);
        Program.Run(0.5f);
        Assert.True(car.Light1.activeSelf);
        Assert.False(car.Light2.activeSelf);
        float right = car.transform.position.x;
        Assert.True(right < start);
        Assert.Equal(30 / 3.5f, car.transform.eulerAngles.y, 3);

        Input.SetAxis("Horizontal", -1);
        Program.Run(0.5f);
        Assert.True(car.Light2.activeSelf);
        Assert.False(car.Light1.activeSelf);
        Assert.True(car.transform.position.x > right);

        Input.SetAxis("Horizontal", 0);
        // Five centred frames are enough to put both lights out.
        Program.Run(0.1f);
        Assert.False(car.Light1.activeSelf || car.Light2.activeSelf);
    }

    [Fact]
    public void ACrashShowsTheInterstitialHalfASecondLaterAndASecondFindsItUsedUp () {
        // Debug.Log writes to the console, so the ad handlers' messages are captured from
        // Console.Out. The finally block restores the console even when an assertion fails.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try {
            Play.Load("cAR1");
            Assert.Contains("HandleInterstitialLoaded event received.", log.ToString());
            GameObject car = Scenes.car.gameObject;
            car.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Wall") });
            // At 20 frames after the crash the ad has not opened, and by 30 it has opened and
            // closed, so the delay falls in that window.
            Program.Run(0.4f);
            Assert.DoesNotContain("HandleInterstitialOpened", log.ToString());
            Program.Run(0.2f);
            foreach (string shown in new[] { "Opened", "Closing", "Closed" }) {
                Assert.Contains("HandleInterstitial" + shown + " event received", log.ToString());
            }
            Assert.DoesNotContain("not ready", log.ToString());

            // The client marks its one loaded ad as used when it is shown, so the second crash
            // finds nothing to show and logs "not ready".
            car.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Wall") });
            Program.Run(0.6f);
            Assert.Contains("Interstitial is not ready yet.", log.ToString());
        } finally {
            Console.SetOut(console);
        }
    }
}
