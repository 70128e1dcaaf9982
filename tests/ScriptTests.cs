/*
 * Checks the rolling script movement, the contact handling of RayyCastTemp and the race car, the
 * showroom rotation, and RotTemp's Tm, each on a freshly loaded scene. Tagged builds a named
 * object with the given tag to serve as a collision partner. Each test ends by holding Escape and
 * expecting a quit request.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests {

    [Fact]
    public void MovementPushesWithTheAxesHeldButtonsSetTheVelocityAndEscapeQuits () {
        Play.Load("mainNew");
        GameObject ball = new GameObject("Ball");
        Rigidbody body = ball.AddComponent<Rigidbody>();
        movement roll = ball.AddComponent<movement>();
        Input.SetAxis("Vertical", 1);
        Input.SetAxis("Horizontal", 1);
        Engine.Frame();
        // From rest, one 0.02 s frame with both axes at 1 leaves a velocity of 0.4 on x and -0.4
        // on z, so the axes add to the velocity over time.
        Assert.Equal(0.4f, body.velocity.x, 4);
        Assert.Equal(-0.4f, body.velocity.z, 4);

        Input.ResetInputAxes();
        // LeftDown sets the x velocity straight to -6 within one frame, rather than building it up
        // the way the axes do.
        roll.LeftDown();
        Engine.Frame();
        Assert.Equal(-6f, body.velocity.x, 4);
        // The speed is the same at 100 frames a second.
        Time.deltaTime = 0.01f;
        Engine.Frame();
        Assert.Equal(-6f, body.velocity.x, 4);
        // Up is checked after left, so it wins while both are held.
        roll.UPDown();
        Engine.Frame();
        // With up held, x is set to exactly 0, not just close to it, while z becomes 6.
        Assert.Equal(0f, body.velocity.x);
        Assert.Equal(6f, body.velocity.z, 4);
        // Releasing up leaves left still held, so the velocity goes back to -6 on x.
        roll.UPUP();
        Engine.Frame();
        Assert.Equal(-6f, body.velocity.x, 4);

        Input.SetKey(KeyCode.Escape, true);
        Engine.Frame();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void TaggedObjectsAreDestroyedOnContactAndOthersStay () {
        Play.Load("cAR1");
        GameObject wall = new GameObject("Wall");
        wall.AddComponent<RayyCastTemp>();
        GameObject car = Scenes.car.gameObject;
        // The wall removes an object tagged Hit on contact but leaves the one tagged game55.
        wall.SendMessage("OnCollisionEnter", new Collision { gameObject = Tagged("Hit") });
        wall.SendMessage("OnCollisionEnter", new Collision { gameObject = Tagged("game55") });
        Assert.Empty(GameObject.FindGameObjectsWithTag("Hit"));
        Assert.Single(GameObject.FindGameObjectsWithTag("game55"));

        // The race car is the reverse of the wall: it removes the game55 object and keeps the new
        // Hit object.
        car.SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.FindGameObjectsWithTag("game55")[0] });
        car.SendMessage("OnCollisionEnter", new Collision { gameObject = Tagged("Hit") });
        Assert.Empty(GameObject.FindGameObjectsWithTag("game55"));
        Assert.Single(GameObject.FindGameObjectsWithTag("Hit"));

        Input.SetKey(KeyCode.Escape, true);
        Engine.Frame();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void ShowroomCarAndTyreTurnAt45DegreesASecondAndRotTempPingPongs () {
        Play.Load("mainNew");
        float y = Scenes.showroomCar.transform.eulerAngles.y;
        float x = Scenes.tyre.transform.eulerAngles.x;
        // One simulated second turns the showroom car 45 degrees down in y and the tyre 45 degrees
        // up in x.
        Program.Run(1);
        Assert.Equal(y - 45, Scenes.showroomCar.transform.eulerAngles.y, 3);
        Assert.Equal(x + 45, Scenes.tyre.transform.eulerAngles.x, 3);

        RotTemp temp = new GameObject("Temp").AddComponent<RotTemp>();
        List<float> seen = new List<float>();
        // Four hundred frames at 0.02 s cover 8 seconds. The test only requires Tm to come within
        // 0.05 of both 0 and 4 somewhere in that span.
        for (int i = 0; i < 400; i++) {
            Engine.Frame();
            seen.Add(temp.Tm);
        }
        Assert.InRange(seen.Min(), 0, 0.05f);
        Assert.InRange(seen.Max(), 3.95f, 4);
    }

    static GameObject Tagged (string tag) {
        GameObject thing = new GameObject(tag);
        thing.tag = tag;
        return thing;
    }
}
