/*
 * Covers the menu scripts: the banner depends on the ADSUNLOCK preference, the level canvas opens
 * and closes on Bus_Selection, and the level list's scrollbar follows lockNumb. Each test writes
 * its PlayerPrefs value before it builds the scene or component.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Fresh
{
    [Theory]
    [InlineData(0, 1)]
    [InlineData(1, 0)]
    public void MenuBannerShowsUntilAdsAreBought(int adsUnlock, int banners)
    {
        PlayerPrefs.SetInt("ADSUNLOCK", adsUnlock);
        Scenes.Menu();
        Host.Run(0.1f);
        // An ADSUNLOCK of 0 expects the banner once and 1 expects it never.
        Assert.Equal(banners, Shown("AdMob banner defaultBanner: MediumRectangle at TOP_RIGHT"));
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void LevelCanvasOpensAndCloses(int soundOnOff, bool sound)
    {
        PlayerPrefs.SetInt("SoundOnOff", soundOnOff);
        Bus_Selection menu = Scenes.Menu();
        // Both fills start at 0.5, so the zero sum below shows BusSelect clears each of them.
        menu.a.fillAmount = menu.a1.fillAmount = 0.5f;
        menu.BusSelect();
        Assert.True(menu.LevelCanvas.enabled && menu.lvlcanvas.activeSelf && !menu.startcanvas.activeSelf);
        Assert.Equal(0, menu.a.fillAmount + menu.a1.fillAmount);
        Assert.Equal(sound, menu.button.isPlaying);
        // The play screen is switched off first, so the next assertion proves back turns it on
        // again.
        menu.playscreen.enabled = false;
        menu.back();
        Assert.False(menu.LevelCanvas.enabled || menu.lvlcanvas.activeSelf);
        Assert.True(menu.playscreen.enabled && menu.startcanvas.activeSelf);
        menu.a.fillAmount = menu.a1.fillAmount = 1;
        menu.imagfil();
        Assert.Equal(0, menu.a.fillAmount + menu.a1.fillAmount);
    }

    [Theory]
    [InlineData(0, 0.013f)]
    [InlineData(5, 0.255f)]
    [InlineData(12, 0.49f)]
    [InlineData(16, 0.75f)]
    [InlineData(17, 0.986f)]
    public void LevelListScrollsToTheBandOfLockNumb(int lockNumb, float value)
    {
        PlayerPrefs.SetInt("lockNumb", lockNumb);
        Scrollbar bar = new GameObject("list").AddComponent<Scrollbar>();
        bar.gameObject.AddComponent<scrollbarvalue>();
        Host.Run(1.2f);
        Assert.Equal(value, bar.value);
        // The mirrored count must land on the same band, for example 5 and 15 both give 0.255.
        PlayerPrefs.SetInt("lockNumb", 20 - lockNumb);
        Host.Run(1);
        Assert.Equal(value, bar.value);
    }
}
