/*
 * Checks the traffic spawner and the lane scripts on cAR1. The player's z velocity picks the spawn
 * interval, with no traffic at 10 units a second and a car 250 ahead every 2.4 s at 25. Cars drop
 * out of the Traffic tag search once passed or more than 300 away.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrafficTests {

    [Fact]
    public void TrafficSpawnsAheadAtTheSpeedBandIntervalAndHidesWhenPassedOrFarAway () {
        Play.Load("cAR1");
        Transform player = Scenes.car.transform;
        Rigidbody body = player.GetComponent<Rigidbody>();
        body.velocity = new Vector3(0, 0, -10);
        Program.Run(3);
        Assert.Empty(Traffic());

        // 90 km/h: a car every 2.4 seconds.
        body.velocity = new Vector3(0, 0, -25);
        for (int i = 0; i < 100 && Traffic().Length == 0; i++) { Engine.Frame(); }
        GameObject first = Traffic().Single();
        // Cars spawn 250 units along -z, the direction the player travels.
        Assert.Equal(player.position.z - 250, first.transform.position.z, 3);
        int gap = 0;
        while (gap < 200 && Traffic().Length == 1) { Engine.Frame(); gap++; }
        // 2.4 s is 120 frames at 0.02 s, and the range allows a couple of frames either way.
        Assert.InRange(gap * Time.deltaTime, 2.35f, 2.45f);
        GameObject second = Traffic().Single(car => car != first);

        body.velocity = new Vector3();
        // Placing the player 11 past the first car counts as passing it, so only the second car is
        // left.
        player.position = first.transform.position - new Vector3(0, 0, 11);
        Program.Run(1.2f);
        Assert.Equal(new[] { second }, Traffic());
        // 301 units behind the second car is far enough for it to go.
        player.position = second.transform.position + new Vector3(0, 0, 301);
        Program.Run(1.2f);
        Assert.Empty(Traffic());
    }

    [Fact]
    public void LaneScriptsPinTheirCarsAndTheFoursTakeTheLanesInTurn () {
        Play.Load("cAR1");
        // four.i is static, so it must be reset for the lane sequence below to start the same way
        // every run.
        four.i = 0;
        GameObject[] cars = new[] { 0, 1, 2, 3, 4, 3, 4, 3 }.Select(n =>
            (GameObject)Object.Instantiate(Scenes.traffic.Car1[n], new Vector3(0, 0, -50), Quaternion.identity)).ToArray();
        Engine.Frame();
        // Entries 0 to 2 get fixed lanes. Entries 3 and 4 draw from one shared cycle, 74.73,
        // 63.82, 69.1, 80.31, then wrap back to 74.73.
        Assert.Equal(new[] { 74.73f, 69.1f, 63.82f, 74.73f, 63.82f, 69.1f, 80.31f, 74.73f }, cars.Select(car => car.transform.position.x));
        Assert.All(cars, car => Assert.Equal(-50f, car.transform.position.z));
    }

    static GameObject[] Traffic () {
        return GameObject.FindGameObjectsWithTag("Traffic");
    }
}
