/*
 * Checks the menu script LoadProg and the road script inst on freshly loaded scenes, advancing
 * time with Engine.Frame or Program.Run. The menu tests check that LevelCar shows pand and raises
 * the perct text until Scenes.car is replaced, that LevelNext loads the race, and that Ext
 * requests a quit. The road test checks how trigger exits move the chained Road tiles, and that
 * Reload and LevelMain replace the scene objects.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuAndRoadTests {

    [Fact]
    public void LevelCarShowsThePanelAndThePercentClimbsUntilTheRaceLoads () {
        Play.Load("mainNew");
        LoadProg menu = Scenes.menu;
        Assert.False(menu.pand.activeSelf);
        gamecar before = Scenes.car;
        menu.LevelCar();
        Assert.True(menu.pand.activeSelf);
        Assert.Equal(3, LoadProg.HideBanner);
        List<string> shown = new List<string>();
        // The ten-frame cap stops the loop from running forever, and the loop ends as soon as
        // Scenes.car changes. Four recorded texts therefore mean the race replaced the car on the
        // frame after "Percent 75 %" was shown.
        for (int i = 0; i < 10 && Scenes.car == before; i++) {
            shown.Add(menu.perct.text);
            Engine.Frame();
        }
        Assert.Equal(new[] { "Percent 0 %", "Percent 25 %", "Percent 50 %", "Percent 75 %" }, shown);
        Assert.NotSame(before, Scenes.car);

        Play.Load("mainNew");
        // A fresh load of mainNew must set the static HideBanner back to 0 and hide pand again, so
        // LevelCar's effects do not last past the scene.
        Assert.Equal(0, LoadProg.HideBanner);
        Assert.False(Scenes.menu.pand.activeSelf);
    }

    [Fact]
    public void LevelNextLoadsTheRaceAndExtQuits () {
        Play.Load("mainNew");
        gamecar before = Scenes.car;
        Scenes.menu.LevelNext();
        Program.Run(0.2f);
        Assert.NotSame(before, Scenes.car);

        Play.Load("mainNew");
        Scenes.menu.Ext();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void FrontExitsMoveTheTilesAheadInTurnAndOtherTagsMoveNothing () {
        Play.Load("cAR1");
        // The scene's tile, then the three that Start chained from it.
        GameObject[] tiles = GameObject.FindGameObjectsWithTag("Road");
        Assert.Equal(new[] { 0f, -100f, -200f, -300f }, Ends(tiles, 0));
        GameObject road = Scenes.road.gameObject;
        // This exit comes from a collider added to the first tile's third child. The first
        // recorded row below still equals the starting chain, so this exit moves nothing.
        road.SendMessage("OnTriggerExit", tiles[0].transform.GetChild(2).gameObject.AddComponent<Collider>());
        Collider front = tiles[0].transform.GetChild(1).GetComponent<Collider>();
        List<float[]> seen = new List<float[]>();
        for (int i = 0; i < 5; i++) {
            seen.Add(Ends(tiles, 1));
            road.SendMessage("OnTriggerExit", front);
        }
        seen.Add(Ends(tiles, 1));
        // The first exit from the front collider moves nothing. After that, each exit sends the
        // rearmost tile 100 beyond the frontmost one: -100 goes to -400 when the front is at -300,
        // then -200 goes to -500, -300 goes to -600, and -400 goes to -700.
        Assert.Equal(new[] {
            new[] { -100f, -200f, -300f }, new[] { -100f, -200f, -300f }, new[] { -400f, -200f, -300f },
            new[] { -400f, -500f, -300f }, new[] { -400f, -500f, -600f }, new[] { -700f, -500f, -600f } }, seen);

        inst old = Scenes.road;
        // Reload, and LevelMain below, only count as working once a frame has run and Scenes holds
        // a different object.
        old.Reload();
        Engine.Frame();
        Assert.NotSame(old, Scenes.road);
        LoadProg menu = Scenes.menu;
        Scenes.road.LevelMain();
        Engine.Frame();
        Assert.NotSame(menu, Scenes.menu);
    }

    /// <summary>
    /// Lists the z positions in the order FindGameObjectsWithTag returned them, skipping the first
    /// `from` entries.
    /// </summary>
    static float[] Ends (GameObject[] tiles, int from) {
        return tiles.Skip(from).Select(t => t.transform.position.z).ToArray();
    }
}
