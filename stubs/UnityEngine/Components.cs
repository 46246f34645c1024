// Stand-in for the Unity engine: the built-in components that the game's scripts switch on and off.
namespace UnityEngine
{
    public class Canvas : Behaviour { }

    public class Animator : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Play only sets isPlaying here; Unity plays the clip and clears isPlaying when it ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }

        public GameObject gameObject { get; }
    }

    public enum RigidbodyConstraints { None, FreezePosition }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
    }
}
