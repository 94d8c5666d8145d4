// Stand-in for the Unity engine (a host program no registry serves): its objects and components,
// only the members that the game's scripts call. Engine.cs runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object o)
        {
            return (object) o != null && !o.destroyed;
        }

        public static void Destroy(Object o)
        {
            Engine.destroyQueue.Add(o);
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>
        /// Components on inactive GameObjects are included here; Unity's FindObjectsOfType returns
        /// only active ones.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in Engine.objects)
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c)) found.Add(c);
            System.Array result = System.Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
            return (Object[]) result;
        }
    }

    public sealed class GameObject : Object
    {
        public bool active = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            // The Transform is not added to components, so GetComponent(typeof (Transform)) gives
            // null here, unlike Unity.
            transform = new Transform();
            transform.gameObject = this;
            Engine.objects.Add(this);
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component) Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            // Awake runs at once even on an inactive GameObject; Unity waits until the object is
            // activated.
            Engine.Call(c, "Awake");
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public bool active
        {
            get { return gameObject.active; }
            set { gameObject.active = value; }
        }

        public GUITexture guiTexture
        {
            get { return (GUITexture) GetComponent(typeof (GUITexture)); }
        }

        public GUIText guiText
        {
            get { return (GUIText) GetComponent(typeof (GUIText)); }
        }

        public Renderer renderer
        {
            get { return (Renderer) GetComponent(typeof (Renderer)); }
        }

        public AudioSource audio
        {
            get { return (AudioSource) GetComponent(typeof (AudioSource)); }
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> found = new List<Component>();
            AddInChildren(transform, type, includeInactive, found);
            return found.ToArray();
        }

        private static void AddInChildren(Transform t, Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !t.gameObject.active) return;
            foreach (Component c in t.gameObject.components)
                if (type.IsInstanceOfType(c)) found.Add(c);
            foreach (Transform child in t.children) AddInChildren(child, type, includeInactive, found);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// position is a plain field that does not follow the parent, unlike Unity's world-space
        /// position.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal List<Transform> children = new List<Transform>();
        private Transform _parent;

        public Transform parent
        {
            get { return _parent; }
            set
            {
                if (_parent != null) _parent.children.Remove(this);
                _parent = value;
                if (value != null) value.children.Add(this);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            System.Console.WriteLine(message);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Light : Component
    {
    }

    public class AudioSource : Component
    {
        public float volume = 1;

        /// <summary>
        /// This prints a line instead of playing any sound.
        /// </summary>
        public void Play()
        {
            System.Console.WriteLine("AudioSource.Play " + name + " volume " + volume);
        }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Font : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        public Vector2 mainTextureScale = new Vector2(1, 1);

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            // Only _MainTex is kept and other property names are dropped, whereas Unity sets the
            // named texture property.
            if (propertyName == "_MainTex") mainTextureOffset = offset;
        }

        public void SetTextureScale(string propertyName, Vector2 scale)
        {
            if (propertyName == "_MainTex") mainTextureScale = scale;
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored here; Unity adds the required component when the script is added.
        /// </summary>
        public RequireComponent(Type type)
        {
        }
    }
}
