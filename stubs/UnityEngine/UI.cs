// Stand-in for Unity's UI (UnityEngine.UI), UnityEvent and UnityAction (UnityEngine.Events) and
// scene loading (UnityEngine.SceneManagement).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        private float fill = 1;

        // Clamped to 0..1, as Unity does.
        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public readonly UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    // Listeners added while a scene is built stand for the ones wired in the editor.
    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public int GetPersistentEventCount()
        {
            return listeners.Count;
        }

        public string GetPersistentMethodName(int index)
        {
            return listeners[index].Method.Name;
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; private set; }
        public string name { get; private set; }

        internal Scene(int buildIndex, string name)
        {
            this.buildIndex = buildIndex;
            this.name = name;
        }
    }

    // LoadScene only asks: the scene changes at the end of the frame.
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.Request(sceneBuildIndex);
        }

        public static void LoadScene(string sceneName)
        {
            Engine.Request(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return Engine.active;
        }
    }
}
