/*
 * Tests of how levels are set up, how the clock and stars run, how zones, hits and wins end a
 * level, and which ads the end screens show. Each test inherits Fresh, which restarts the app,
 * clears PlayerPrefs and captures console output, so ads are counted from printed lines. Scenes
 * builds the level and vehicle, Host.Run advances time, and Enter, Exit and Hit deliver trigger
 * and collision messages. Time.timeScale, PlayerPrefs and the ad flags are static and shared, so
 * every test relies on that reset.
 */
using System.Linq;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : Fresh
{
    [Fact]
    public void ManageSetsUpEachLevel()
    {
        // The vehicle index each level n uses, read as vechihel[vehicles[n - 1]]; levels 11 to 20
        // repeat levels 1 to 10, so level 13 uses vehicle 2 like level 3.
        int[] vehicles = { 0, 1, 2, 3, 4, 5, 5, 6, 5, 1, 0, 1, 2, 3, 4, 5, 5, 6, 5, 1 };
        for (int n = 1; n <= 20; n++)
        {
            manage level = Scenes.Level(n);
            // These four levels are expected to use the on-screen stick and third-person camera in
            // place of their vehicle's animated camera.
            bool stick = n == 2 || n == 10 || n == 12 || n == 20;
            // There is one instructions object per ten levels, so level 14 expects
            // instructions[(14 - 1) % 10] = instructions[3].
            Assert.True(level.levels[n - 1].activeSelf && level.instructions[(n - 1) % 10].activeSelf);
            Assert.True(level.vechihel[vehicles[n - 1]].activeSelf);
            Assert.Equal(!stick, level.anicam[vehicles[n - 1]].activeSelf);
            Assert.Equal(stick, level.mobilestick.activeSelf && level.thirperson.activeSelf);
            Assert.Equal(n < 11, level.env1.activeSelf);
            Assert.Equal(n > 10, level.env2.activeSelf);
            // Before instremove runs, the rcc object is expected to be inactive and tim to be off.
            Assert.False(level.rcc.activeSelf || level.tim);
            // BehaviorType is one static setting for all levels, so it is checked only on levels
            // that set it: Custom on stick levels, Racing on levels 3 and 13.
            if (stick) { Assert.Equal(RCC_Settings.BehaviorType.Custom, RCC_Settings.Instance.behaviorType); }
            if (n % 10 == 3) { Assert.Equal(RCC_Settings.BehaviorType.Racing, RCC_Settings.Instance.behaviorType); }
            if (n < 11) { Assert.Equal(new Vector3(-97.31f, 204.83f, -92.04f), level.gate.transform.localPosition); }
        }
        // Vehicle 5 is shared by levels 6, 7 and 9; level 7 is expected to move it to its own
        // spot.
        Assert.Equal(new Vector3(35.8f, -0.93f, 24.6f), Scenes.Level(7).vechihel[5].transform.localPosition);
    }

    [Fact]
    public void LevelAboveTenUsesTheSecondEnvironment()
    {
        manage level = Scenes.Level(11);
        // Level 11 reuses vehicle 0 at a second-environment position, and shows tuunel11 in place
        // of tuunel1.
        Assert.True(level.tuunel11.activeSelf && !level.tuunel1.activeSelf && level.vechihel[0].activeSelf && !level.vechihel[7].activeSelf);
        Assert.Equal(new Vector3(611.6f, -1, -531.5f), level.vechihel[0].transform.localPosition);
        Assert.Equal(new Vector3(-26.6f, 0, -324.9f), level.vechihel[7].transform.localPosition);
        Assert.Equal(new Vector3(-486.93f, 204.89f, -112.29f), level.gate.transform.localPosition);
    }

    [Theory]
    [InlineData(2, true)]
    [InlineData(1, false)]
    public void ClosingTheInstructionsStartsPlay(int number, bool stick)
    {
        manage level = Scenes.Level(number);
        level.stop();
        // stop is expected to leave a scale of 0.0001 rather than 0, and instremove is expected to
        // restore exactly 1.
        Assert.Equal(0.0001f, Time.timeScale);
        // The animators, rccmain and mobile are switched off first, so the asserts can only pass
        // if instremove and camstnl switch them back on.
        foreach (GameObject camera in level.anicam) { camera.GetComponent<Animator>().enabled = false; }
        level.rccmain.enabled = level.mobile.enabled = false;
        level.instremove();
        // On stick levels rcc stays inactive, and on the others it turns active, hence activeSelf
        // != stick.
        Assert.True(Time.timeScale == 1 && level.tim && level.rcc.activeSelf != stick);
        Assert.DoesNotContain(level.instructions, instructions => instructions.activeSelf);
        // Fill gave anicam 20 cameras, and only the first ten are expected to be switched back on.
        Assert.All(level.anicam.Take(10), camera => Assert.True(camera.GetComponent<Animator>().enabled));
        Assert.Equal(stick, level.mobilestick.activeSelf && level.mobile.enabled);
        level.camstnl();
        Assert.True(level.rccmain.enabled);
    }

    [Theory]
    [InlineData(1, "05:00")]
    [InlineData(5, "08:00")]
    [InlineData(10, "08:00")]
    [InlineData(15, "08:00")]
    [InlineData(20, "08:00")]
    public void EachLevelHasItsTimeOnAStoppedClock(int number, string clock)
    {
        GamePoint vehicle = Scenes.Vehicle(Scenes.Level(number));
        // With no instremove, the clock is expected to stay at the level's full time: 5 minutes on
        // level 1, 8 on the other levels listed.
        Host.Run(5);
        Assert.Equal(clock, vehicle.timing.text);
    }

    [Fact]
    public void StarsHideAsTheClockRunsOutThenTheLevelFails()
    {
        GamePoint vehicle = Play(1);
        // With one-second frames, 271 s leave 29 s of level 1's 5 minutes: the third star is gone
        // and the second remains.
        Host.Run(271, 1);
        Assert.Equal("00:29", vehicle.timing.text);
        Assert.True(vehicle.star2.enabled && !vehicle.star3.enabled);
        // At 286 s (14 s left) the second star is gone, but the fail screen opens only once the
        // last 14 s run out.
        Host.Run(15, 1);
        Assert.True(vehicle.star1.enabled && !vehicle.star2.enabled && !vehicle.EndCanvas.enabled);
        Host.Run(14, 1);
        Assert.True(vehicle.EndCanvas.enabled && vehicle.imageFailed.activeSelf && !vehicle.star1.enabled);
    }

    [Theory]
    [InlineData("lvl1", 0)]
    [InlineData("krn", 1)]
    public void HoldingStillInAZoneShowsTheRideButton(string tag, int button)
    {
        GamePoint vehicle = Play(1);
        Collider zone = Scenes.Zone(tag);
        // Holding still for 4.5 s shows the loading bar but not the button; one more second shows
        // ridbtn (0 for lvl1, 1 for krn) and deactivates the zone.
        Scenes.Stay(vehicle, zone, 4.5f);
        Assert.True(vehicle.parkingloading.activeSelf && !vehicle.ridbtn[button].activeSelf);
        Scenes.Stay(vehicle, zone, 1);
        Assert.True(vehicle.ridbtn[button].activeSelf && !zone.gameObject.activeSelf);
    }

    [Fact]
    public void MovingOrLeavingResetsTheHold()
    {
        GamePoint vehicle = Play(1);
        Collider zone = Scenes.Zone("lvl1");
        vehicle.GetComponent<RCC_CarControllerV3>().speed = 3;
        // Staying in the zone at speed 3 for 6 s must start no hold.
        Scenes.Stay(vehicle, zone, 6);
        Assert.False(vehicle.TimerBool || vehicle.ridbtn[0].activeSelf);
        vehicle.GetComponent<RCC_CarControllerV3>().speed = 0;
        Scenes.Stay(vehicle, zone, 4);
        // Leaving after 4 s must reset the hold, so a later 4 s stay, 8 s in all, still shows no
        // button.
        Exit(vehicle, zone);
        Host.Run(1);
        Assert.False(vehicle.TimerBool || vehicle.parkingloading.activeSelf);
        Scenes.Stay(vehicle, zone, 4);
        Assert.False(vehicle.ridbtn[0].activeSelf);
    }

    [Fact]
    public void StandingStillInTheEndZoneWinsOnce()
    {
        Advertisement.Initialize("game");
        GamePoint vehicle = Play(1);
        Collider end = Scenes.Zone("EndBox");
        vehicle.GetComponent<RCC_CarControllerV3>().speed = 5;
        // Entering the end zone at speed 5 shows the bad move text, which is expected to hide
        // again within 2.1 s.
        Enter(vehicle, end);
        Assert.True(vehicle.badMoveTxt.activeSelf);
        Host.Run(2.1f);
        Assert.False(vehicle.badMoveTxt.activeSelf);
        vehicle.GetComponent<RCC_CarControllerV3>().speed = 0;
        // 4.3 s of standing still is not yet a win; the win canvas must be open by 14.3 s.
        Scenes.Stay(vehicle, end, 4.3f);
        Assert.False(vehicle.EndCanvas.enabled);
        Scenes.Stay(vehicle, end, 10);
        Assert.True(vehicle.EndCanvas.enabled && vehicle.imageComplete.activeSelf && vehicle.nextBtn.activeSelf && !vehicle.rcccann.activeSelf);
        // A win on a full clock saves 3 stars, sets the next level to 2 and mutes sound, and shows
        // the one Unity video that Initialize made ready.
        Assert.Equal(3, PlayerPrefs.GetInt("L1Star"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Equal(1, PlayerPrefs.GetInt("SoundOnOff"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, Shown("Unity Ads video"));
    }

    [Theory]
    [InlineData(45, 3)]
    [InlineData(20, 2)]
    [InlineData(10, 1)]
    public void StarsSavedFollowTheTimeLeft(int left, int stars)
    {
        GamePoint vehicle = Play(12);
        // 300 - left seconds run before the win: 255 s expect 3 stars, 280 s expect 2 and 290 s
        // expect 1.
        Host.Run(300 - left, 1);
        vehicle.EndCanWin();
        Assert.Equal(stars, PlayerPrefs.GetInt("L12Star"));
    }

    [Theory]
    [InlineData(18, 19, "Level")]
    [InlineData(19, 20, "PlayScreen1")]
    [InlineData(20, 20, "PlayScreen1")]
    public void WinningAdvancesTheLevelUpToTwenty(int number, int next, string scene)
    {
        // Winning raises LevelNumber by one, capped at 20; wins on levels 19 and 20 return to
        // PlayScreen1, while level 18's reloads Level.
        Play(number).EndCanWin();
        Host.Run(2.1f);
        Assert.Equal(next, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    [Theory]
    [InlineData("fail", "heyzap unity admob", "Heyzap interstitial")]
    [InlineData("fail", "unity admob", "Unity Ads video")]
    [InlineData("fail", "admob", "AdMob interstitial")]
    [InlineData("fail", "", null)]
    [InlineData("win", "heyzap unity admob", "Unity Ads video")]
    [InlineData("win", "heyzap admob", "AdMob interstitial")]
    [InlineData("win", "heyzap", "StartApp ad")]
    public void EndScreensShowOneAdFromTheFirstReadyNetwork(string screen, string ready, string ad)
    {
        // Only the networks named in ready have an ad available before the level starts.
        if (ready.Contains("heyzap")) { HZInterstitialAd.fetch(); }
        if (ready.Contains("unity")) { Advertisement.Initialize("game"); }
        if (ready.Contains("admob")) { Admob.Instance().loadInterstitial(); }
        GamePoint vehicle = Play(1);
        // Opening the screen twice checks that only one ad shows over both calls.
        for (int i = 0; i < 2; i++)
        {
            if (screen == "win") { vehicle.WinCan(); } else { vehicle.EndCan(); }
            Host.Run(1);
        }
        // The fail screen prefers Heyzap, then Unity, then AdMob. The win screen ignores Heyzap
        // and prefers Unity, then AdMob, then StartApp, which the test never loads.
        Assert.Equal(ad == null ? 0 : 1, Ads());
        Assert.True(ad == null || Shown(ad) == 1);
        // The medium rectangle banner prints once over both calls, even when no network is ready.
        Assert.Equal(1, Shown("AdMob banner defaultBanner: MediumRectangle at TOP_LEFT"));
        // The AdMob interstitial must be ready afterwards exactly when it was loaded at the start,
        // so one that was shown must be loaded again.
        Assert.Equal(ready.Contains("admob"), Admob.Instance().isInterstitialReady());
    }

    [Fact]
    public void BoughtAdsRemovalShowsNoAd()
    {
        // With ADSUNLOCK at 1, no ad or defaultBanner may print, even though all three networks
        // are ready.
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        HZInterstitialAd.fetch();
        Advertisement.Initialize("game");
        Admob.Instance().loadInterstitial();
        GamePoint vehicle = Play(1);
        vehicle.EndCan();
        vehicle.WinCan();
        vehicle.reward12();
        Host.Run(1);
        Assert.Equal(0, Ads() + Shown("AdMob banner defaultBanner:"));
    }

    [Fact]
    public void FourthHitFailsTheLevel()
    {
        GamePoint vehicle = Play(1);
        // Three Object hits leave the level running; the fourth fails it between 1.8 and 2.2 s
        // later.
        for (int i = 0; i < 3; i++) { Hit(vehicle, "Object"); }
        Host.Run(3);
        Assert.False(vehicle.EndCanvas.enabled);
        Hit(vehicle, "Object");
        Host.Run(1.8f);
        Assert.False(vehicle.EndCanvas.enabled);
        Host.Run(0.4f);
        Assert.True(vehicle.EndCanvas.enabled && vehicle.imageFailed.activeSelf && vehicle.tryBtn.activeSelf && !vehicle.nextBtn.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("SoundOnOff"));
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void GameEndFailsTheLevelASecondLater()
    {
        GamePoint vehicle = Play(1);
        // A gameend collision fails the level between 0.8 and 1.2 s later. Play reloads the scene,
        // and a gameend trigger is then checked the same way.
        Hit(vehicle, "gameend");
        Host.Run(0.8f);
        Assert.False(vehicle.EndCanvas.enabled);
        Host.Run(0.4f);
        Assert.True(vehicle.imageFailed.activeSelf);
        vehicle = Play(1);
        Enter(vehicle, Scenes.Zone("gameend"));
        Host.Run(1.2f);
        Assert.True(vehicle.imageFailed.activeSelf);
    }

    [Fact]
    public void WinningWithNoLivesLeftFails()
    {
        GamePoint vehicle = Play(1);
        // Once four hits have failed the level, EndCanWin must not win: the fail image shows and
        // LevelNumber stays 1.
        for (int i = 0; i < 4; i++) { Hit(vehicle, "Object"); }
        vehicle.EndCanWin();
        Assert.False(vehicle.EndCanvas.enabled);
        Host.Run(2.2f);
        Assert.True(vehicle.imageFailed.activeSelf && !vehicle.imageComplete.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelNumber"));
    }

    [Fact]
    public void RewardedAdContinuesFromTheLastCheckpoint()
    {
        Advertisement.Initialize("game");
        GamePoint vehicle = Play(1);
        Collider checkpoint = Scenes.Zone("reward");
        checkpoint.transform.position = new Vector3(5, 0, 7);
        checkpoint.transform.eulerAngles = new Vector3(0, 90, 0);
        // Entering a reward zone records its pose, and the vehicle is then moved away so the
        // restore is visible.
        Enter(vehicle, checkpoint);
        vehicle.transform.position = new Vector3(50, 0, 70);
        for (int i = 0; i < 3; i++) { Hit(vehicle, "Object"); }
        // Three hits, then the 300 s of level 1's clock running out, open the fail screen.
        Host.Run(300, 1);
        Assert.True(vehicle.EndCanvas.enabled && !vehicle.star1.enabled);
        // The stub ad always finishes, so within one 0.1 s frame the continue must close the fail
        // screen, clear rewar, restore the checkpoint pose, reset the clock and stars, and turn
        // sound back on.
        Scenes.Add<UnityAdsRewardedButton>("continue").ShowRewardedAd();
        Host.Run(0.1f);
        Assert.False(vehicle.EndCanvas.enabled || UnityAdsRewardedButton.rewar);
        Assert.Equal(new Vector3(5, 0, 7), vehicle.transform.position);
        Assert.Equal(new Vector3(0, 90, 0), vehicle.transform.eulerAngles);
        Assert.Equal("04:59", vehicle.timing.text);
        Assert.True(vehicle.star1.enabled && vehicle.star2.enabled && vehicle.star3.enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("SoundOnOff"));
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(2, Shown("AdMob banner defaultBanner: Banner at TOP_RIGHT"));
        // The hit count starts again after the continue, so three more hits do not fail the level.
        for (int i = 0; i < 3; i++) { Hit(vehicle, "Object"); }
        Host.Run(3);
        Assert.False(vehicle.EndCanvas.enabled);
    }

    [Fact]
    public void RewardWithoutACheckpointLeavesTheVehicleWhereItIs()
    {
        GamePoint vehicle = Play(1);
        vehicle.transform.position = new Vector3(50, 0, 70);
        // With no reward zone entered, reward12 must leave the vehicle where it is.
        vehicle.reward12();
        Assert.Equal(new Vector3(50, 0, 70), vehicle.transform.position);
    }
}
