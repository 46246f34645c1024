using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scripts and the engine stand-in share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the app anew on a clean device, and reads the ads it shows.</summary>
public abstract class Fresh
{
    readonly StringWriter shown = new StringWriter();

    protected Fresh()
    {
        Host.Restart();
        PlayerPrefs.DeleteAll();
        Console.SetOut(shown);
    }

    protected int Shown(string line) => Regex.Matches(shown.ToString(), Regex.Escape(line)).Count;

    protected int Ads() => Shown("Heyzap interstitial") + Shown("Unity Ads") + Shown("AdMob interstitial") + Shown("StartApp ad");

    /// <summary>The level's scene with the vehicle, its instructions closed.</summary>
    protected static GamePoint Play(int number)
    {
        manage level = Scenes.Level(number);
        GamePoint vehicle = Scenes.Vehicle(level);
        Host.Run(0.1f);
        level.instremove();
        return vehicle;
    }

    protected static void Enter(Component who, Collider zone) => who.gameObject.SendMessage("OnTriggerEnter", zone);

    protected static void Exit(Component who, Collider zone) => who.gameObject.SendMessage("OnTriggerExit", zone);

    protected static void Hit(Component who, string tag) => who.gameObject.SendMessage("OnCollisionEnter", new Collision(Scenes.Zone(tag).gameObject));
}
