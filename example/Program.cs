// Starts the game on the engine stand-in and plays a short run as a user would, printing what the
// scripts show.
using System;
using UnityEngine;

/// <summary>
/// Plays a scripted run of the game and prints what the scripts show. It registers both scenes and
/// loads the menu, then presses the menu's car button and steps frames until the race scene has
/// built the car. It then holds the accelerator for eight seconds, steering right during the
/// fourth, and brakes. Last, it delivers two crashes and presses Escape. Run turns a length of game
/// time into a number of frames from Time.deltaTime.
/// </summary>
public static class Program {

    public static void Main () {
        Scenes.Register();
        Application.LoadLevel("mainNew");
        // LoadLevel only records the level as pending, so the menu is built inside this first
        // Frame.
        Engine.Frame();

        Console.WriteLine("Menu: LevelCar pressed");
        Scenes.menu.LevelCar();
        // Scenes.car is only assigned when the race builder runs, so this prints the menu's
        // loading percentage once a frame until the load the menu started has finished.
        while (Scenes.car == null) {
            Console.WriteLine(Scenes.menu.perct.text);
            Engine.Frame();
        }
        Console.WriteLine("Race loaded");

        gamecar car = Scenes.car;
        Rigidbody body = car.GetComponent<Rigidbody>();
        Console.WriteLine("AccDown pressed");
        car.AccDown();
        for (int second = 1; second <= 8; second++) {
            if (second == 4) { Input.SetAxis("Horizontal", 1); }
            if (second == 5) { Input.SetAxis("Horizontal", 0); }
            // 50 frames of the default 0.02 s deltaTime make one game second; with another
            // deltaTime, "second" no longer matches game time.
            for (int i = 0; i < 50; i++) {
                // The wheels' torque pushes the car, as the engine's physics would.
                body.AddForce(new Vector3(0, 0, car.T1.motorTorque / 10000));
                // With mass 1, AddForce adds deltaTime times force to velocity. A torque of -60000
                // gives a force of -6, so velocity.z drops by 0.12 each frame, or 6 m/s per
                // second.
                Engine.Frame();
            }
            Console.WriteLine("t=" + second + "s speed " + car.CarSpeed.text + " km/h, x " + car.transform.position.x.ToString("F2")
                + ", steering " + StrrNew.tmp2 + ", Light1 " + car.Light1.activeSelf + ", Light2 " + car.Light2.activeSelf
                + ", traffic " + GameObject.FindGameObjectsWithTag("Traffic").Length);
        }

        Console.WriteLine("AccUP, BrkDown pressed");
        car.AccUP();
        car.BrkDown();
        Run(1.5f);
        Console.WriteLine("speed " + car.CarSpeed.text + " km/h, Light1 " + car.Light1.activeSelf + ", Light2 " + car.Light2.activeSelf);
        car.BrkUP();

        // Only traffic cars that are active in the scene are found, never the prefabs, and
        // indexing [0] throws if none exists yet.
        GameObject other = GameObject.FindGameObjectsWithTag("Traffic")[0];
        for (int crash = 1; crash <= 2; crash++) {
            Console.WriteLine("Crash " + crash + " into " + other.name);
            // Contacts are never detected, so the crash is delivered by calling OnCollisionEnter
            // by name on every live script of the player car; Hittin sets InterAdd2 to 1 each
            // time.
            car.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
            Run(1);
        }

        Console.WriteLine("Escape pressed");
        Input.SetKey(KeyCode.Escape, true);
        // The key is only read during frame updates, and the cap of 10 frames ends the run even if
        // nothing quits.
        for (int i = 0; i < 10 && !Application.quitRequested; i++) { Engine.Frame(); }
        Console.WriteLine(Application.quitRequested ? "The game quit" : "The game did not quit");
    }

    public static void Run (float seconds) {
        // Frame count is seconds divided by deltaTime, rounded: 1.5 / 0.02 gives 75 frames. The
        // bound is recomputed on every pass, so changing deltaTime mid-run changes the count.
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) { Engine.Frame(); }
    }
}
