// The host's part: builds the game's scenes as the engine would load them from the scene files, and
// wires the references between the game's own scripts by hand.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes
{
    /// <summary>The menu: Bus_Selection with its canvases, images and sound.</summary>
    public static Bus_Selection Menu()
    {
        SceneManager.LoadScene("PlayScreen1");
        Bus_Selection menu = Add<Bus_Selection>("menu");
        menu.LevelCanvas.enabled = false;
        menu.startcanvas.SetActive(true);
        return menu;
    }

    /// <summary>The level scene for the given level: manage with its objects.</summary>
    public static manage Level(int number)
    {
        PlayerPrefs.SetInt("LevelNumber", number);
        SceneManager.LoadScene("Level");
        manage level = Add<manage>("manage");
        foreach (GameObject camera in level.anicam) { camera.AddComponent<Animator>(); }
        return level;
    }

    /// <summary>The player's vehicle: GamePoint and the car controller on one object.</summary>
    public static GamePoint Vehicle(manage level)
    {
        GamePoint vehicle = Add<GamePoint>("vehicle");
        vehicle.gameObject.tag = "Player";
        vehicle.gameObject.AddComponent<RCC_CarControllerV3>();
        vehicle.q = level;
        vehicle.EndCanvas.enabled = false;
        return vehicle;
    }

    /// <summary>A trigger zone, or any object the physics reports, with the given tag.</summary>
    public static Collider Zone(string tag)
    {
        return new GameObject(tag) { tag = tag }.AddComponent<BoxCollider>();
    }

    /// <summary>Reports the zone to the object as a trigger stay on every frame for the time given.</summary>
    public static void Stay(Component who, Collider zone, float seconds)
    {
        for (float held = 0; held < seconds; held += 0.1f)
        {
            who.gameObject.SendMessage("OnTriggerStay", zone);
            Host.Run(0.1f);
        }
    }

    /// <summary>A script on a new object, its fields filled as the scene file would, then woken.</summary>
    public static T Add<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject made = new GameObject(name);
        made.SetActive(false);
        T script = made.AddComponent<T>();
        Host.Fill(script, 20);
        made.SetActive(true);
        return script;
    }
}
