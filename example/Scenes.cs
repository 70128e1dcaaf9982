// The engine's part of the game: builds the two scenes in code, as the scene files would hold
// them, setting public fields as the inspector would.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the menu and race scenes out of plain objects, setting their public fields, and keeps the
/// main scripts in static fields for the host and tests. Register maps each level name to a
/// builder. Engine runs a builder when that level loads, after destroying every object of the
/// previous scene. The fields are never cleared, so after a load the old scene's entries still
/// refer to destroyed objects. Race wires the player car to its wheels, tyres, lights, effects and
/// speed display, and adds the road builder, the traffic spawner and the ads.
/// </summary>
public static class Scenes {

    public static LoadProg menu;
    public static GameObject showroomCar, tyre;
    public static inst road;
    public static gamecar car;
    public static NEwAICAR traffic;

    public static void Register () {
        // These names must match the strings passed to LoadLevel; loading an unregistered name
        // only logs an error and leaves the current scene in place.
        Engine.AddScene("mainNew", Menu);
        Engine.AddScene("cAR1", Race);
    }

    static void Menu () {
        menu = Add<LoadProg>("Menu");
        menu.pand = new GameObject("LoadingPanel");
        menu.perct = Add<Text>("Percent");
        showroomCar = Add<RotationCar>("ShowroomCar").gameObject;
        tyre = Add<RotationTyre>("Tyre").gameObject;
    }

    static void Race () {
        // A road tile 100 long: child 0 is where the next tile starts (the car drives towards -z),
        // child 1 is the "Front" marker that the road's trigger leaves.
        GameObject tile = GameObject.Prefab("Road");
        tile.tag = "Road";
        // GetChild below indexes children 0 and 1, so at least two children must exist or GetChild
        // throws.
        for (int i = 0; i < 6; i++) {
            new GameObject("RoadPart" + i).transform.SetParent(tile.transform);
        }
        // The tile sits at the origin, so child 0's local offset becomes -100 on z. Clones keep
        // that offset, so the next-tile point stays 100 ahead of wherever a copy is placed.
        tile.transform.GetChild(0).position = new Vector3(0, 0, -100);
        tile.transform.GetChild(1).gameObject.tag = "Front";
        tile.transform.GetChild(1).gameObject.AddComponent<Collider>();
        road = Add<inst>("RoadBuilder");
        road.Road = tile;
        // The prefab stays out of the scene and gets no messages. The current tile is a clone
        // named "Road(Clone)", with all six children cloned under it.
        road.CurrenTile = (GameObject)Object.Instantiate(tile);

        GameObject player = new GameObject("PlayerCar");
        player.transform.position = new Vector3(72, 0.5f, 0);
        // The engine moves every active Rigidbody by velocity times deltaTime each frame, between
        // FixedUpdate and Update.
        player.AddComponent<Rigidbody>();
        player.AddComponent<AudioSource>();
        car = player.AddComponent<gamecar>();
        car.T1 = Add<WheelCollider>("Wheel1");
        car.T2 = Add<WheelCollider>("Wheel2");
        car.T3 = Add<WheelCollider>("Wheel3");
        car.T4 = Add<WheelCollider>("Wheel4");
        car.T11 = new GameObject("Tyre1");
        car.T22 = new GameObject("Tyre2");
        car.T33 = new GameObject("Tyre3");
        car.T44 = new GameObject("Tyre4");
        car.Light1 = new GameObject("Light1");
        car.Light2 = new GameObject("Light2");
        car.Left = Add<TrailRenderer>("TrailLeft");
        car.Right = Add<TrailRenderer>("TrailRight");
        car.part = Add<ParticleSystem>("Smoke1").gameObject;
        car.part2 = Add<ParticleSystem>("Smoke2").gameObject;
        car.needle = Add<RectTransform>("Needle").gameObject;
        car.CarSpeed = Add<Text>("Speed");
        // Five rising speed bounds; the tests treat 90 km/h as lying in the band from 80 to 120.
        car.Gear = new int[] { 40, 80, 120, 160, 240 };
        car.RotSpeed = 1;
        // Hittin and coll share the object with gamecar, so a SendMessage to the player car
        // reaches all three scripts.
        player.AddComponent<Hittin>();
        player.AddComponent<coll>();

        Add<StrrNew>("SteeringWheel");
        traffic = Add<NEwAICAR>("Traffic");
        traffic.Playr = player.transform;
        // Five prefabs tagged "Traffic", each carrying one script type, with four used twice. They
        // are outside the scene, so tag searches miss them until they are instantiated.
        traffic.Car1 = new GameObject[] { TrafficCar<one1>(), TrafficCar<two>(), TrafficCar<three>(), TrafficCar<four>(), TrafficCar<four>() };
        Add<PlayAdd>("Ads");
    }

    static GameObject TrafficCar<T> () where T : Component, new() {
        GameObject prefab = GameObject.Prefab("TrafficCar");
        prefab.tag = "Traffic";
        prefab.AddComponent<T>();
        return prefab;
    }

    /// <summary>
    /// Each call makes a new root object in the current scene carrying just a Transform and the one
    /// component.
    /// </summary>
    static T Add<T> (string name) where T : Component, new() {
        return new GameObject(name).AddComponent<T>();
    }
}
