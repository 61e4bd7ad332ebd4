using UnityEngine;
using Xunit;

// The rules the jobs rest on.
public class RuleTests
{
    public RuleTests()
    {
        Host.Reset();
    }

    [Fact]
    public void MenuClosesOnASavedZeroAndKeepsTheSceneStateOtherwise()
    {
        PlayerPrefs.SetInt("SavedLevel1", 5);
        PlayerPrefs.SetInt("SavedLevel5", 7);
        MenuLevelLock menu = Scenes.Menu();
        foreach (int n in new[] { 2, 6, 7, 30 })
        {
            // Opened by hand first, so the asserts show which stars Update overrides and which it
            // leaves as found.
            Scenes.Star(n).active = true;
        }
        menu.Update();
        Assert.False(Scenes.Star(1).active);
        Assert.True(Scenes.Star(2).active);
        Assert.True(Scenes.Star(6).active);
        Assert.False(Scenes.Star(7).active);
        Assert.True(Scenes.Star(30).active);
    }

    [Fact]
    public void MenuClickReachesTwentyUnitsAndNoFarther()
    {
        MenuLevelLock menu = Scenes.Menu();
        menu.Update();
        // The camera's ray starts at z 0, so a star at z 21 is 21 units along it and missed, while
        // one at z 20 is hit.
        Scenes.Star(1).transform.position = new Vector3(0, 0, 21);
        Scenes.Click(menu, Scenes.Star(1));
        Assert.Null(Application.requestedLevel);
        Scenes.Star(1).transform.position = new Vector3(0, 0, 20);
        Scenes.Click(menu, Scenes.Star(1));
        Assert.Equal("DukesArea1", Application.requestedLevel);
    }

    [Fact]
    public void FinishLineIgnoresAColliderNotTaggedPlayer()
    {
        // A new GameObject is tagged Untagged, not Player.
        Collider other = new GameObject("Rock").AddComponent<Collider>();
        Host.Run(JobTests.Enter(typeof(Level1unlocker), other));
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel1"));
        Assert.Null(Application.requestedLevel);
    }

    [Fact]
    public void CarShiftsUpAndDownAndClampsThePitch()
    {
        PlayerCar_Script car = Scenes.Car();
        car.FrontLeftWheel.rpm = car.FrontRightWheel.rpm = 800;
        car.Update();
        Assert.Equal(1, car.CurrentGear);
        // Pitch is held at 1 though the car test's formula gives more at 800 rpm.
        Assert.Equal(1, car.GetComponent<AudioSource>().pitch);
        car.FrontLeftWheel.rpm = car.FrontRightWheel.rpm = 300;
        car.Update();
        Assert.Equal(0, car.CurrentGear);
        car.FrontLeftWheel.rpm = car.FrontRightWheel.rpm = 5000;
        car.Update();
        Assert.Equal(0, car.CurrentGear);
    }

    [Fact]
    public void PickupsAskedBeyondThePointsFillEachPointOnce()
    {
        PickupController pickups = Scenes.Pickups(2, 5);
        // Asking for 5 on 2 points leaves numberOfPickups at 2 and fills both.
        Assert.Equal(2, pickups.numberOfPickups);
        Assert.All(Scenes.PickupsByPoint(), p => Assert.NotNull(p));
    }
}
