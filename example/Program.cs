// The start: plays the engine's part for the scripts in src/ on the stand-in engine in stubs/. It makes
// each scene's objects in code, calls the scripts' messages and feeds them input and time.
using System;
using System.Linq;
using UnityEngine;

/// <summary>The scenes, made as the engine would load them.</summary>
public static class Scenes
{
    /// <summary>The menu: a camera, stars level1star..level30star 10 units in front of it, closed until
    /// MenuLevelLock opens them, and the MenuLevelLock that Main() has loaded.</summary>
    public static MenuLevelLock Menu()
    {
        // Tagged so the stub's Camera.main finds it; at the origin, its ray for screen point (x,
        // y) starts at (x, y, 0) and runs along +z.
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        MenuLevelLock menu = new GameObject("Menu").AddComponent<MenuLevelLock>();
        for (int n = 1; n <= 30; n++)
        {
            GameObject star = new GameObject("level" + n + "star") { active = false };
            // Six stars a row, 2 units apart: level1star lands at (0, 0, 10) and level8star at (2,
            // 2, 10).
            star.transform.position = new Vector3((n - 1) % 6 * 2, (n - 1) / 6 * 2, 10);
            star.AddComponent<Collider>();
            // Fills the public field named after the star; a missing field makes GetField return
            // null and SetValue then throws.
            typeof(MenuLevelLock).GetField("level" + n + "Collider").SetValue(menu, star);
        }
        menu.Main();
        return menu;
    }

    /// <summary>
    /// Searches the whole scene by name, so it throws if the menu was not rebuilt after LoadScene
    /// or Reset.
    /// </summary>
    public static GameObject Star(int n)
    {
        return Host.objects.First(g => g.name == "level" + n + "star");
    }

    /// <summary>A left click on the star's place on screen, in one menu frame.</summary>
    public static void Click(MenuLevelLock menu, GameObject star)
    {
        // With the camera at the origin, the ray runs straight through the star; for level2star at
        // (2, 0, 10) the mouse is at (2, 0, 0).
        Input.mousePosition = new Vector3(star.transform.position.x, star.transform.position.y, 0);
        Input.mouseButtonsDown.Add(0);
        menu.Update();
        // Cleared so later Updates do not see the click again.
        Input.mouseButtonsDown.Clear();
    }

    /// <summary>The player's car, started: four wheels and a gear ratio table.</summary>
    public static PlayerCar_Script Car()
    {
        // Tagged Player because the finish line ignores other colliders, as RuleTests checks.
        GameObject body = new GameObject("Car") { tag = "Player" };
        body.AddComponent<Collider>();
        body.AddComponent<Rigidbody>();
        body.AddComponent<AudioSource>();
        PlayerCar_Script car = body.AddComponent<PlayerCar_Script>();
        car.FrontLeftWheel = new GameObject("FrontLeftWheel").AddComponent<WheelCollider>();
        car.FrontRightWheel = new GameObject("FrontRightWheel").AddComponent<WheelCollider>();
        car.RearLeftWheel = new GameObject("RearLeftWheel").AddComponent<WheelCollider>();
        car.RearRightWheel = new GameObject("RearRightWheel").AddComponent<WheelCollider>();
        car.GearRatio = new float[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
        car.Start();
        return car;
    }

    /// <summary>Spawn points in a row and a PickupController asking for the given number of pickups,
    /// awake.</summary>
    public static PickupController Pickups(int spawnPoints, int pickups)
    {
        for (int i = 0; i < spawnPoints; i++)
        {
            // Tag lookup keeps creation order, so PickupsByPoint's index i is SpawnPoint i.
            new GameObject("SpawnPoint" + i) { tag = "SpawnPoint" }.transform.position = new Vector3(i * 5, 0, 0);
        }
        PickupController controller = new GameObject("Pickups").AddComponent<PickupController>();
        // The prefab is a scene object with no parent, so PickupsByPoint never counts it.
        controller.pickupPrefab = new GameObject("Money");
        controller.numberOfPickups = pickups;
        controller.Awake();
        return controller;
    }

    /// <summary>The pickup standing on each spawn point, or null.</summary>
    public static GameObject[] PickupsByPoint()
    {
        // Only the first object parented to a point shows.
        return GameObject.FindGameObjectsWithTag("SpawnPoint")
            .Select(point => Host.objects.FirstOrDefault(g => g.transform.parent == point.transform)).ToArray();
    }
}

public static class Program
{
    public static void Main()
    {
        Host.Reset();
        Console.WriteLine("== Menu");
        MenuLevelLock menu = Scenes.Menu();
        menu.Update();
        Console.WriteLine("open stars: " + OpenStars());
        Scenes.Click(menu, Scenes.Star(2));
        // level2star is still closed and the stub's Raycast skips inactive objects, so nothing is
        // asked for.
        Console.WriteLine("click level2star (locked): scene asked for: " + (Application.requestedLevel ?? "none"));
        Scenes.Click(menu, Scenes.Star(1));
        Console.WriteLine("click level1star: scene asked for: " + Application.requestedLevel);

        Console.WriteLine("== Stage 1");
        // Clears the menu objects; the tests expect R to ask for loadedLevel 1 again.
        Host.LoadScene(1);
        PlayerCar_Script car = Scenes.Car();
        Input.axes["Vertical"] = 1;
        for (int frame = 1; frame <= 6; frame++)
        {
            // Each frame adds 200 rpm and 8 units a second of forward speed, with Vertical held at
            // 1.
            car.FrontLeftWheel.rpm = car.FrontRightWheel.rpm = frame * 200;
            car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, frame * 8);
            car.Update();
            Console.WriteLine("wheel rpm {0}: gear {1}, pitch {2:F2}, motor torque {3:F0}, drag {4:F2}", frame * 200,
                car.CurrentGear, car.GetComponent<AudioSource>().pitch, car.FrontLeftWheel.motorTorque, car.GetComponent<Rigidbody>().drag);
        }
        Input.keysDown.Add(KeyCode.R);
        car.Update();
        Input.keysDown.Clear();
        Console.WriteLine("R pressed: level asked for: " + Application.requestedLevel);

        GameObject startLine = new GameObject("StartLine");
        startLine.AddComponent<Collider>();
        LapTime lap = startLine.AddComponent<LapTime>();
        Collider carCollider = car.GetComponent<Collider>();
        lap.OnTriggerExit(carCollider);
        Time.time = 83.6f;
        lap.OnGUI();
        lap.OnTriggerEnter(carCollider);
        Time.time = 84;
        lap.OnTriggerExit(carCollider);
        // As in the lap test, exit starts a lap and entry ends it: a lap of 83.6 s and, at 170.5,
        // 86.5 s so far, shown as Last 01:23 and Current 01:26.
        Time.time = 170.5f;
        // GUI.labels keeps labels across OnGUI calls, so only this frame's are printed.
        GUI.labels.Clear();
        lap.OnGUI();
        foreach (var label in GUI.labels)
        {
            Console.WriteLine("label at ({0}, {1}): {2}", label.Key.x, label.Key.y, label.Value);
        }

        // Three pickups on four points leave one point printed as -.
        PickupController pickups = Scenes.Pickups(4, 3);
        Console.WriteLine("pickups on points: " + PickupNames());
        GameObject collected = Scenes.PickupsByPoint().First(p => p != null);
        // The tests expect this object gone, BatteryCollect.charge one higher and three pickups
        // still standing.
        pickups.Collected(collected);
        Console.WriteLine("picked up " + collected.name + ": BatteryCollect.charge " + BatteryCollect.charge
            + ", pickups on points: " + PickupNames());

        GameObject finish = new GameObject("Finish");
        finish.AddComponent<Collider>();
        // Host.Run adds each WaitForSeconds to Time.time; by the finish test Level1unlocker waits
        // 0.1 s, so 170.5 becomes 170.6.
        Host.Run(finish.AddComponent<Level1unlocker>().OnTriggerEnter(carCollider));
        Console.WriteLine("finish at {0:F1} s: SavedLevel1 {1}, scene asked for: {2}", Time.time,
            PlayerPrefs.GetInt("SavedLevel1"), Application.requestedLevel);

        Console.WriteLine("== Menu again");
        // LoadScene keeps PlayerPrefs, so the rebuilt menu reads the SavedLevel1 written at the
        // finish.
        Host.LoadScene(0);
        menu = Scenes.Menu();
        menu.Update();
        Console.WriteLine("open stars: " + OpenStars());
        Scenes.Click(menu, Scenes.Star(2));
        Console.WriteLine("click level2star: scene asked for: " + Application.requestedLevel);
    }

    static string OpenStars()
    {
        return string.Join(" ", Enumerable.Range(1, 30).Where(n => Scenes.Star(n).active));
    }

    static string PickupNames()
    {
        return string.Join(" ", Scenes.PickupsByPoint().Select(p => p == null ? "-" : p.name));
    }
}
