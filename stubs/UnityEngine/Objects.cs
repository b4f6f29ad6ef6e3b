// Stand-in for Unity's object model: objects, components, scripts and the few components the game's
// scripts read (transform, collider, sprite renderer, animator).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            foreach (Component component in original.components)
            {
                if (component is Transform)
                {
                    continue;
                }
                // Components are copied field by field, so a copy's references still point at the
                // original's objects, and a started script's copy is marked started and never gets
                // Start; Unity remaps references within the copy and starts each clone.
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            Engine.Awake(copy);
            return copy;
        }

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            // A component passed here is ignored, unlike Unity, which removes it from its object.
            GameObject target = obj as GameObject;
            if (target != null && !target.destroyed)
            {
                Engine.destroying.Add(target);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject kept = target as GameObject ?? ((Component)target).gameObject;
            kept.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        internal bool destroyed;
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform as its first component; Unity gives objects
            // outside a UI a plain Transform.
            AddComponent<RectTransform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // Calls the method on every script of this object that has it.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour script)
                {
                    Engine.Call(script, methodName, value);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation(this, methodName, Engine.now + time));
        }
    }

    public class Transform : Component
    {
        public Vector2 localPosition;

        // Objects have no parents here, so siblings are the scene's objects in drawing order.
        public void SetSiblingIndex(int index)
        {
            Engine.objects.Remove(gameObject);
            Engine.objects.Insert(System.Math.Min(index, Engine.objects.Count), gameObject);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset;
    }

    public class Collision2D
    {
        public Transform transform { get; private set; }

        public Collision2D(Transform other)
        {
            transform = other;
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
    }
}
