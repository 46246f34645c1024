/*
 * Drives the level scripts through their trigger zones and timers with one vehicle from Play,
 * which takes the level number. Each test checks which objects, audio sources and flags change,
 * and when. Several of these scripts keep static fields (doorop.door, rock2nd.a, rockmo.rockl1,
 * lvl2rockani.numb) that outlive a single component. Timed results are checked on both sides of a
 * window, which places each delay between the two waits.
 */
using UnityEngine;
using Xunit;

public class ZoneTests : Fresh
{
    [Fact]
    public void DriveThroughTriggersSwitchTheirObjects()
    {
        GamePoint vehicle = Play(1);
        Collider door = Scenes.Zone("door");
        Enter(vehicle, door);
        Assert.True(vehicle.doorbtn.activeSelf);
        Exit(vehicle, door);
        Assert.False(vehicle.doorbtn.activeSelf);
        doorop opener = Scenes.Add<doorop>("gate");
        Animator animator = opener.gameObject.AddComponent<Animator>();
        BoxCollider blocker = opener.gameObject.AddComponent<BoxCollider>();
        opener.doorbtn.SetActive(true);
        Host.Run(0.1f);
        // Before open runs, the animator stays off and the static door flag stays false.
        Assert.False(animator.enabled || doorop.door);
        opener.open();
        Assert.True(animator.enabled && doorop.door && !blocker.enabled && !opener.doorbtn.activeSelf);
        foreach (string tag in new[] { "aim", "aim1", "aim2" })
        {
            Collider aim = Scenes.Zone(tag);
            Enter(vehicle, aim);
            Assert.False(aim.gameObject.activeSelf);
        }
        // The three "on" zones are entered before any "off" zone, so each "off" zone has something
        // to stop.
        foreach (string tag in new[] { "water", "paint", "soundplay" }) { Enter(vehicle, Scenes.Zone(tag)); }
        Assert.True(vehicle.water.activeSelf && vehicle.paint.activeSelf && vehicle.rockfall.isPlaying);
        // The arrow is turned on by hand because no zone here turns it on; arrowoff must hide it.
        vehicle.arrow.SetActive(true);
        foreach (string tag in new[] { "wateroff", "paintoff", "soundstop", "arrowoff" }) { Enter(vehicle, Scenes.Zone(tag)); }
        Assert.False(vehicle.water.activeSelf || vehicle.paint.activeSelf || vehicle.rockfall.isPlaying || vehicle.arrow.activeSelf);
        Assert.True(vehicle.mainaudio.isPlaying);
        Hit(vehicle, "tunrock");
        Assert.True(vehicle.partic.activeSelf && vehicle.drilaudio.isPlaying);
        // The drill effects from hitting tunrock end within 2.1 seconds.
        Host.Run(2.1f);
        Assert.False(vehicle.partic.activeSelf || vehicle.drilaudio.isPlaying);
    }

    [Fact]
    public void CraneLoadsThreeRocksThenWins()
    {
        GamePoint vehicle = Play(8);
        Enter(vehicle, Scenes.Zone("sand"));
        // Entering sand before the crane is in use sets no crane flag and no clay.
        Assert.False(vehicle.crane || vehicle.crane1 || vehicle.clay.activeSelf);
        Collider craneZone = Scenes.Zone("crane");
        // Staying in the crane zone for 0.1 seconds shows the crane button and hides the zone.
        Scenes.Stay(vehicle, craneZone, 0.1f);
        Assert.True(vehicle.cranebtn.activeSelf && !craneZone.gameObject.activeSelf);
        vehicle.cranebtn123();
        Assert.True(!vehicle.gameObject.activeSelf && vehicle.cranepanel.activeSelf && vehicle.crandumm.activeSelf);
        crancon2 control = Scenes.Add<crancon2>("towercrane");
        GamePoint crane = Scenes.Vehicle(vehicle.q);
        crane.crane = true; // the crane's own GamePoint, set in its scene
        loader truck = Scenes.Add<loader>("loader");
        truck.a = crane;
        control.lefttrue();
        Host.Run(1);
        // After one second of turning left the yaw should read -20; the third argument is the
        // decimal precision.
        Assert.Equal(-20, control.transform.eulerAngles.y, 3);
        control.righttrue();
        string[] sand = { "sand", "sand1", "sand2" };
        GameObject[] clay = { crane.clay, crane.clay1, crane.clay3 };
        GameObject[] rocks = { truck.rock1, truck.rock2, truck.rock3 };
        // Each sand zone loads clay i onto the crane and sets crane1. The truck entering the
        // Player zone then shows rock i and clears crane1, so crane1 marks a single load in
        // transit.
        for (int i = 0; i < 3; i++)
        {
            Enter(crane, Scenes.Zone(sand[i]));
            Assert.True(crane.crane1 && clay[i].activeSelf);
            Enter(truck, Scenes.Zone("Player"));
            Assert.True(rocks[i].activeSelf && !crane.crane1);
        }
        Host.Run(2.8f);
        Assert.Equal(-20, control.transform.eulerAngles.y, 3);
        Assert.False(crane.EndCanvas.enabled);
        // Together with the check after 2.8 seconds, this places the win between 2.8 and 3.2
        // seconds after the third rock.
        Host.Run(0.4f);
        Assert.True(crane.EndCanvas.enabled && crane.imageComplete.activeSelf);
    }

    [Fact]
    public void RockPushingCountsRocksToOneWin()
    {
        GamePoint vehicle = Play(6);
        vehicle.levell1();
        // levell1 hides the car canvas and shows lvl6 entries 0 and 3. Entry 2 stays hidden until
        // after the first rock is counted.
        Assert.True(!vehicle.rcccanv.activeSelf && vehicle.lvl6[0].activeSelf && vehicle.lvl6[3].activeSelf && !vehicle.lvl6[2].activeSelf);
        rock2nd pusher = Scenes.Add<rock2nd>("pusher");
        rockmo mover = Scenes.Add<rockmo>("mover");
        // The rename gives the mover's respawned copy its own name, so it can be found apart from
        // the barrel's copy.
        mover.MissileBarrel.gameObject.name = "mover rock";
        rockslider bar = Scenes.Add<rockslider>("bar");
        // rock2nd.a is a static count shared by every pusher. It starts at 15 here, and after both
        // exits the test expects 1.
        rock2nd.a = 15;
        Host.Run(0.1f);
        Collider rock = Scenes.Zone("rock");
        pusher.gameObject.SendMessage("OnTriggerStay", rock);
        mover.gameObject.SendMessage("OnTriggerStay", rock);
        Host.Run(1);
        Assert.Equal(0.7f, pusher.transform.position.z, 3);
        Assert.Equal(0.7f, mover.transform.position.z, 3);
        Exit(pusher, rock);
        Exit(mover, rock);
        Assert.Equal(1, rock2nd.a);
        Assert.False(rockmo.rockl1);
        Host.Run(3);
        Assert.True(vehicle.lvl6[2].activeSelf);
        Assert.Equal(new Vector3(31.85f, 0.54f, 24.62f), GameObject.Find("MissileBarrel(Clone)").transform.position);
        Assert.Equal(new Vector3(32.64f, 3.17f, 22.24f), GameObject.Find("mover rock(Clone)").transform.position);
        // From 14, two pusher exits fill the bar to 1, complete the level and store 7, the level
        // after 6, as LevelNumber.
        rock2nd.a = 14;
        Exit(pusher, rock);
        Exit(pusher, rock);
        Host.Run(1);
        Assert.Equal(1f, bar.mainSlider.value);
        Assert.True(vehicle.imageComplete.activeSelf);
        Assert.Equal(7, PlayerPrefs.GetInt("LevelNumber"));
    }

    [Theory]
    [InlineData(2, 0.15f)]
    [InlineData(3, 0.30f)]
    [InlineData(8, 0.45f)]
    [InlineData(9, 0.6f)]
    [InlineData(12, 0.75f)]
    [InlineData(13, 0.80f)]
    [InlineData(14, 0.5f)]
    public void RockBarStepsWithTheRockCount(int rocks, float value)
    {
        rockslider bar = Scenes.Add<rockslider>("bar");
        Host.Run(0.1f);
        bar.mainSlider.value = 0.5f;
        rock2nd.a = rocks;
        Host.Run(0.1f);
        Assert.Equal(value, bar.mainSlider.value);
    }

    [Fact]
    public void RoadAnimationPlaysThenWins()
    {
        GamePoint vehicle = Play(4);
        road_elements road = Scenes.Add<road_elements>("road");
        road.a = vehicle;
        // The animator and both views start in the opposite state, so the checks after entry prove
        // the zone flips each one.
        road.ani.enabled = false;
        road.cam.SetActive(true);
        road.rock.SetActive(true);
        Rigidbody truck = road.truck.AddComponent<Rigidbody>();
        Enter(road, Scenes.Zone("lvl4b"));
        Host.Run(0.7f);
        Assert.True(road.ani.enabled && road.camoof.activeSelf && road.rock2.activeSelf && !road.cam.activeSelf && !road.rock.activeSelf);
        Assert.Equal(RigidbodyConstraints.FreezePosition, truck.constraints);
        // The win comes between 10.3 and 10.8 seconds after entering lvl4b.
        Host.Run(9.6f);
        Assert.False(vehicle.EndCanvas.enabled);
        Host.Run(0.5f);
        Assert.True(vehicle.imageComplete.activeSelf);
    }

    [Fact]
    public void BlockLeavingFailsTheLevel()
    {
        GamePoint vehicle = Play(2);
        scndlevelsc blocks = Scenes.Add<scndlevelsc>("blocks");
        blocks.a = vehicle;
        Exit(blocks, Scenes.Zone("block1"));
        // Leaving block1 shows the fail image between 2.8 and 3.2 seconds later.
        Host.Run(2.8f);
        Assert.False(vehicle.EndCanvas.enabled);
        Host.Run(0.4f);
        Assert.True(vehicle.imageFailed.activeSelf);
    }

    [Fact]
    public void FallingRockFiresOnTheFirstPlayerEntry()
    {
        lvl2rockani fall = Scenes.Add<lvl2rockani>("fall");
        fall.a = Scenes.Add<rock>("rock");
        fall.rock.SetActive(true);
        int count = lvl2rockani.numb;
        Collider player = Scenes.Zone("Player");
        Enter(fall, player);
        // The second entry must not count again: numb rises by exactly one.
        Enter(fall, player);
        Assert.True(fall.a.q);
        Assert.Equal(count + 1, lvl2rockani.numb);
        // The rock stays visible for at least 1.8 seconds, then is swapped for particles by 2.2
        // seconds.
        Host.Run(1.8f);
        Assert.True(fall.rock.activeSelf);
        Host.Run(0.4f);
        Assert.True(!fall.rock.activeSelf && fall.particles.activeSelf);
    }

    [Fact]
    public void RainTogglesRainAndBounceTogether()
    {
        raining weather = Scenes.Add<raining>("rain");
        // Bounce starts off while rain is on. The first call turns both off and the second turns
        // both on, so the two are set together rather than each flipped.
        weather.bounce1.enableEmission = false;
        weather.rain();
        Assert.False(weather.rain1.enableEmission || weather.bounce1.enableEmission);
        weather.rain();
        Assert.True(weather.rain1.enableEmission && weather.bounce1.enableEmission);
    }

    [Fact]
    public void RollerRunsWhileTheCraneGoesFasterThanTwo()
    {
        Scenes.Zone("Player");
        RCC_CarControllerV3 crane = new GameObject("crane").AddComponent<RCC_CarControllerV3>();
        Animator roller = new GameObject("roller").AddComponent<Animator>();
        roller.gameObject.AddComponent<rollerscrpt>();
        // The roller turns on above speed 2 and off below it. At exactly 2 it keeps its last
        // state: on after 3 and off after 1.
        foreach ((float speed, bool running) in new[] { (1f, false), (3f, true), (2f, true), (1f, false), (2f, false) })
        {
            crane.speed = speed;
            Host.Run(0.1f);
            Assert.Equal(running, roller.enabled);
        }
    }
}
