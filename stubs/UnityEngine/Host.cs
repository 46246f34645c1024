// Stand-in only, no engine call: what the engine does as the host. It runs the player loop, fills a
// component's fields as a loaded scene file would, and starts the app anew for a test.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// Runs frames of the given length for the given time: pending Starts, then Update on every
        /// active, enabled behaviour, then the due invokes and coroutines, in scaled time.
        /// </summary>
        public static void Run(float seconds, float frame = 0.1f)
        {
            for (int n = Math.Max(1, (int)Math.Round(seconds / frame)); n > 0; n--)
            {
                Time.deltaTime = frame * Time.timeScale;
                Time.time += Time.deltaTime;
                foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
                {
                    behaviour.started = true;
                    behaviour.Call("Start", null);
                }
                foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started)) { behaviour.Call("Update", null); }
                foreach (Invocation invocation in SceneManager.invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
                {
                    if (!SceneManager.invokes.Contains(invocation)) { continue; }
                    if (invocation.repeatRate > 0) { invocation.due += invocation.repeatRate; }
                    else { SceneManager.invokes.Remove(invocation); }
                    invocation.Run();
                }
            }
        }

        static List<MonoBehaviour> Behaviours() => SceneManager.objects.Where(o => o.activeSelf)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.awoken && b.enabled).ToList();

        /// <summary>
        /// Gives every unassigned public GameObject or built-in component field of the component a
        /// new object, and each such array the given count of them, as a loaded scene would. A
        /// GameObject starts inactive; a component's object is active.
        /// </summary>
        public static void Fill(Component component, int arrays)
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
                bool builtIn = type == typeof(GameObject) || (typeof(Component).IsAssignableFrom(type)
                    && type.Assembly == typeof(Component).Assembly && !typeof(MonoBehaviour).IsAssignableFrom(type));
                if (!builtIn || field.GetValue(component) != null) { continue; }
                if (!field.FieldType.IsArray) { field.SetValue(component, Make(type, field.Name)); continue; }
                Array array = Array.CreateInstance(type, arrays);
                for (int i = 0; i < arrays; i++) { array.SetValue(Make(type, field.Name + i), i); }
                field.SetValue(component, array);
            }
        }

        static object Make(Type type, string name)
        {
            GameObject made = new GameObject(name);
            if (type == typeof(GameObject)) { made.SetActive(false); return made; }
            if (type == typeof(Transform)) { return made.transform; }
            Component component = (Component)Activator.CreateInstance(type);
            made.Add(component);
            return component;
        }

        /// <summary>
        /// The app starts anew: no scene, time and sound as at start, and the ad libraries with no
        /// ad loaded. PlayerPrefs stay, as they do on the device.
        /// </summary>
        public static void Restart()
        {
            SceneManager.LoadScene("");
            Time.timeScale = 1;
            Time.time = 0;
            AudioListener.volume = 1;
            admob.Admob.instance = null;
            Heyzap.HZInterstitialAd.available = false;
            StartApp.StartAppWrapper.loaded = false;
            Advertisements.Advertisement.initialized = false;
        }
    }
}
