// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour with its Invoke and coroutine calls.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// enabled is a plain field here, so switching it calls no OnEnable or OnDisable, as Unity
        /// does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal void Wake()
        {
            if (awoken) { return; }
            awoken = true;
            Call("Awake", null);
        }

        /// <summary>Calls the named method with the value, or with nothing where it takes none.</summary>
        internal object Call(string methodName, object value, bool logMissing = false)
        {
            MethodInfo method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
            if (method == null)
            {
                if (logMissing) { Debug.LogError("Invoke: " + GetType().Name + " has no method named " + methodName); }
                return null;
            }
            object[] arguments = method.GetParameters().Length == 1 ? new[] { value } : null;
            return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            SceneManager.invokes.Add(new Invocation { target = this, methodName = methodName, due = Time.time + time, repeatRate = repeatRate });
        }

        public void CancelInvoke() => SceneManager.invokes.RemoveAll(i => i.target == this && i.routine == null);

        /// <summary>
        /// This returns nothing here, where Unity returns a Coroutine that StopCoroutine can take.
        /// </summary>
        public void StartCoroutine(string methodName) => Resume((IEnumerator)Call(methodName, null, true));

        internal void Resume(IEnumerator routine)
        {
            if (routine == null || !routine.MoveNext()) { return; }
            float wait = routine.Current is WaitForSeconds pause ? pause.seconds : 0;
            SceneManager.invokes.Add(new Invocation { target = this, routine = routine, due = Time.time + wait });
        }

        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A pending Invoke, InvokeRepeating or coroutine step, due at a scaled time.</summary>
    internal class Invocation
    {
        public MonoBehaviour target;
        public string methodName;
        public IEnumerator routine;
        public float due, repeatRate;

        public void Run()
        {
            if (routine != null) { target.Resume(routine); }
            else { target.Call(methodName, null, true); }
        }
    }
}
