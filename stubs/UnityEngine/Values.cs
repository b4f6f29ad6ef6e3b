// Stand-in for Unity's small static services: vectors, maths, random numbers, time, logging, input,
// the application, the handset and the Java bridge.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public static class Mathf
    {
        public static float Min(float a, float b)
        {
            return Math.Min(a, b);
        }
    }

    public static class Random
    {
        private static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        // The maximum is excluded, as in Unity's integer overload.
        public static int Range(int minInclusive, int maxExclusive)
        {
            return generator.Next(minInclusive, maxExclusive);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        // One frame is one fixed step, in FixedUpdate and Update alike.
        public static float deltaTime
        {
            get { return Engine.step; }
        }
    }

    // Script logs go to standard error.
    public static class Debug
    {
        public static readonly Logger unityLogger = new Logger();

        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.Error.WriteLine("warning: " + message);
        }
    }

    public class Logger
    {
        public void Log(object message)
        {
            Debug.Log(message);
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }
    }

    public static class Application
    {
        public static readonly string identifier = "com.example.thumbfight";
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Console.WriteLine("vibrate");
        }
    }

    // There is no Java VM here: a call is logged and answers the default.
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args)
        {
            Debug.Log("java: " + methodName);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Debug.Log("java: " + methodName);
            return default(T);
        }
    }
}
