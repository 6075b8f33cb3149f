// Stand-in for the Unity engine: Component, Behaviour, MonoBehaviour, Transform and the built-in components.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }

        public bool CompareTag(string t) { return owner.tag == t; }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled { get { return enabled && !destroyed && owner.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly Engine.Messages messages;
        internal bool awoken;
        internal bool started;

        public MonoBehaviour() { messages = Engine.MessagesFor(GetType()); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            // This stub adds only the parent's position; Unity also applies the parent's rotation
            // and scale.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            for (Transform t = newParent; t != null; t = t.parentTransform)
                if (t == this) return;
            GameObject go = gameObject;
            bool was = go.activeInHierarchy;
            List<GameObject> subtree = was ? Engine.ActiveSubtree(go) : null;
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            if (worldPositionStays) position = world;
            bool now = go.activeInHierarchy;
            if (was && !now) Engine.Deactivated(subtree);
            if (!was && now) Engine.AwakeTree(go);
        }
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public int sortingOrder;
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
        public string lastTrigger { get; private set; }

        // The clip's animation events, as the animation asset holds them: each time the object is shown,
        // eventFunctions[i] is called on its behaviours eventTimes[i] seconds later.
        public float[] eventTimes = new float[0];
        public string[] eventFunctions = new string[0];
        double clipStart = -1;

        /// <summary>
        /// This stub only records the trigger name; Unity's Animator passes it to the state
        /// machine.
        /// </summary>
        public void SetTrigger(string name) { lastTrigger = name; }

        internal void Tick()
        {
            if (!isActiveAndEnabled)
            {
                clipStart = -1;
                return;
            }
            if (clipStart < 0) clipStart = Engine.Now - Engine.StepSeconds;
            double before = Engine.Now - Engine.StepSeconds - clipStart, after = Engine.Now - clipStart;
            for (int i = 0; i < eventTimes.Length && isActiveAndEnabled; i++)
                if (eventTimes[i] > before + 1e-4 && eventTimes[i] <= after + 1e-4) Engine.SendMessage(gameObject, eventFunctions[i]);
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }
        public AudioClip lastPlayed { get; private set; }
        public List<AudioClip> played { get; } = new List<AudioClip>();

        public void Play()
        {
            // Here isPlaying stays true once set; in Unity it turns false when a non-looping clip
            // ends or the source stops.
            isPlaying = true;
            lastPlayed = clip;
            played.Add(clip);
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            lastPlayed = oneShot;
            played.Add(oneShot);
        }
    }

    public class CanvasGroup : Behaviour
    {
        public bool blocksRaycasts = true;
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.Tagged("MainCamera"))
                {
                    if (!go.activeInHierarchy) continue;
                    Camera cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled) return cam;
                }
                return null;
            }
        }

        /// <summary>
        /// This stub returns the screen point as the world point with z 0; Unity converts it
        /// through the camera's position and projection.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3(p.x, p.y, 0f); }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        internal virtual float Radius { get { return 0f; } }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override float Radius { get { return radius; } }
    }
}
