// Stand-in for the Unity engine: the built-in components that the scripts use. Nothing is drawn
// or played and no physics runs: the host delivers contacts with SendMessage.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = clip != null;
        public void Pause() => isPlaying = false;
    }

    public class MeshRenderer : Behaviour
    {
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
    }

    public class Collision
    {
        public Collision(Transform transform) => this.transform = transform;

        /// <summary>The other body's transform.</summary>
        public Transform transform { get; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
    }
}
