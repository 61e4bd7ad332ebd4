using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job, on scenes made as the example makes them. The stand-in engine's state is static,
// so each test starts from a clean one.
public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this reset comes before every one.
    /// </summary>
    public JobTests()
    {
        Host.Reset();
    }

    /// <summary>
    /// The unlocker type comes from InlineData, so AddComponent and OnTriggerEnter are reached by
    /// reflection; the coroutine is handed back for Host.Run to step.
    /// </summary>
    public static IEnumerator Enter(Type unlocker, Collider other)
    {
        GameObject finish = new GameObject("Finish");
        object script = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(unlocker).Invoke(finish, null);
        return (IEnumerator)unlocker.GetMethod("OnTriggerEnter").Invoke(script, new object[] { other });
    }

    [Fact]
    public void MenuOpensTheSavedStagesAndLoadsTheClickedOne()
    {
        PlayerPrefs.SetInt("SavedLevel1", 1);
        PlayerPrefs.SetInt("SavedLevel2", 2);
        PlayerPrefs.SetInt("SavedLevel3", 3);
        MenuLevelLock menu = Scenes.Menu();
        menu.Update();
        // Saves for stages 1 to 3 open stars 1 to 4; the rest stay closed.
        Assert.Equal(new[] { 1, 2, 3, 4 }, Enumerable.Range(1, 30).Where(n => Scenes.Star(n).active));
        Scenes.Click(menu, Scenes.Star(5));
        // Star 5 is closed, so the click hits nothing and no scene is asked for.
        Assert.Null(Application.requestedLevel);
        Scenes.Click(menu, Scenes.Star(3));
        Assert.Equal("DukesArea3", Application.requestedLevel);
        Scenes.Click(menu, Scenes.Star(4));
        Assert.Equal("fullgameadvert", Application.requestedLevel);
    }

    [Theory]
    [InlineData(typeof(Level1unlocker), "SavedLevel1", 1, 0.1f, "welldone")]
    [InlineData(typeof(Level2_Unlocker), "SavedLevel2", 2, 2f, "MainMenu")]
    [InlineData(typeof(Level3_Unlocker), "SavedLevel3", 3, 2f, "MainMenu")]
    [InlineData(typeof(Level23_Unlocker), "SavedLevel23", 23, 0.1f, "welldone")]
    public void FinishLineSavesTheStageAndLoadsTheNextScene(Type unlocker, string key, int saved, float wait, string scene)
    {
        Host.Run(Enter(unlocker, Scenes.Car().GetComponent<Collider>()));
        Assert.Equal(saved, PlayerPrefs.GetInt(key));
        // Reset set Time.time to 0, so it now equals the total of all waits yielded; three
        // decimals absorb float error.
        Assert.Equal(wait, Time.time, 3);
        Assert.Equal(scene, Application.requestedLevel);
    }

    [Fact]
    public void LapTimerShowsCurrentLastAndBestLaps()
    {
        Collider car = Scenes.Car().GetComponent<Collider>();
        LapTime lap = new GameObject("StartLine").AddComponent<LapTime>();
        // Starts a lap on exit at start, ends it on entry at finish, then reads the labels at now.
        // drive(5, 35.9, 100): current 95 s is 01:35, last 30.9 s is 00:30 with the fraction
        // dropped, best 00:30. drive(100, 150.5, 250): current 150 s is 02:30, last 50.5 s is
        // 00:50, best stays the shorter 00:30.
        Func<float, float, float, string[]> drive = (start, finish, now) =>
        {
            Time.time = start;
            lap.OnTriggerExit(car);
            Time.time = finish;
            lap.OnGUI();
            lap.OnTriggerEnter(car);
            Time.time = now;
            GUI.labels.Clear();
            lap.OnGUI();
            return GUI.labels.Select(l => l.Key.x + " " + l.Key.y + " " + l.Value).ToArray();
        };
        Assert.Equal(new[] { "540 10 Current Lap:01:35", "540 30 Last Lap:00:30", "540 50 Best Lap:00:30" }, drive(5, 35.9f, 100));
        Assert.Equal(new[] { "540 10 Current Lap:02:30", "540 30 Last Lap:00:50", "540 50 Best Lap:00:30" }, drive(100, 150.5f, 250));
    }

    [Fact]
    public void PickupsStandOnDistinctPointsAndAreReplacedWhenCollected()
    {
        PickupController pickups = Scenes.Pickups(4, 3);
        // charge is static and Host.Reset does not clear it, so the test compares with its value
        // before.
        int charge = BatteryCollect.charge;
        GameObject[] before = Scenes.PickupsByPoint();
        Assert.Equal(3, before.Count(p => p != null));
        GameObject collected = before.First(p => p != null);
        pickups.Collected(collected);
        GameObject[] after = Scenes.PickupsByPoint();
        Assert.DoesNotContain(collected, Host.objects);
        Assert.Equal(charge + 1, BatteryCollect.charge);
        Assert.Equal(3, after.Count(p => p != null));
        Assert.All(Enumerable.Range(0, 4).Where(i => after[i] != null), i => Assert.Equal(i.ToString(), after[i].name));
    }

    [Fact]
    public void CarDrivesBrakesSteersAndReloadsOnR()
    {
        Host.LoadScene(3);
        PlayerCar_Script car = Scenes.Car();
        Assert.Equal(-1.5f, car.GetComponent<Rigidbody>().centerOfMass.y);
        car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 50);
        car.FrontLeftWheel.rpm = car.FrontRightWheel.rpm = 300;
        Input.axes["Vertical"] = 1;
        Input.axes["Handbrake"] = 1;
        Input.axes["Horizontal"] = -0.5f;
        car.Update();
        Assert.Equal(0.2f, car.GetComponent<Rigidbody>().drag, 3);
        Assert.Equal(0, car.CurrentGear);
        // Gear 0's ratio 4.31 at 300 rpm gives 300 * 4.31 / 3000 + 0.35 = 0.781.
        Assert.Equal(300 * 4.31f / 3000 + 0.35f, car.GetComponent<AudioSource>().pitch, 3);
        Assert.Equal(600 / 4.31f, car.FrontRightWheel.motorTorque, 3);
        Assert.Equal(20, car.RearLeftWheel.brakeTorque);
        Assert.Equal(-17.5f, car.FrontLeftWheel.steerAngle);
        Assert.Null(Application.requestedLevel);
        Input.keysDown.Add(KeyCode.R);
        car.Update();
        Assert.Equal(3, Application.requestedLevel);
    }
}
