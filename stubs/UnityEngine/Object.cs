// Stand-in for the Unity engine: Object and GameObject, written from what the game's scripts call.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies the original's object with copies of its components, at the given pose. The
        /// copies wake at once and start next frame.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActive(false);
            foreach (Component component in source.components.Skip(1))
            {
                Component clone = (Component)component.MemberwiseClone();
                if (clone is MonoBehaviour behaviour) { behaviour.awoken = behaviour.started = false; }
                copy.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.eulerAngles = rotation.euler;
            copy.SetActive(source.activeSelf);
            if (original is GameObject) { return (T)(Object)copy; }
            return (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)];
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            Add(new Transform());
            SceneManager.objects.Add(this);
        }

        public bool activeSelf { get; private set; }
        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Add(component);
            return component;
        }

        internal void Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (activeSelf && component is MonoBehaviour behaviour) { behaviour.Wake(); }
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>Activating an object wakes its behaviours that have not woken yet.</summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) { return; }
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) { behaviour.Wake(); }
        }

        /// <summary>
        /// Calls the named method, whatever its access, on each behaviour of an active object; the
        /// host hands over trigger and collision events this way.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            if (!activeSelf) { return; }
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) { behaviour.Call(methodName, value); }
        }

        public static GameObject Find(string name) => SceneManager.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public static GameObject FindWithTag(string tag) => SceneManager.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
    }
}
