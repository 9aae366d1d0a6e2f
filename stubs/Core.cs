// Stand-in for the Unity engine (a host these machines lack): objects, components and the plain
// maths and settings types that the game's scripts call, with only the members they use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name = String.Empty;

        // As in the engine, an object reference tests true when it is set.
        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null);
        }

        public static Object FindObjectOfType(Type type)
        {
            var go = Engine.scene.Find(o => o.active && o.GetComponent(type) != null);
            return go == null ? null : go.GetComponent(type);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool active = true;
        public Transform transform;
        private List<Component> components = new List<Component>();

        // A new object joins the scene being set up, as in the engine.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        // Calls the named method on every script that has it, as the engine calls its scripts.
        public void SendMessage(string methodName, object value = null)
        {
            var types = value == null ? Type.EmptyTypes : new[] { value.GetType() };
            foreach (var component in components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName, types);
                if (component is MonoBehaviour && method != null)
                    method.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion localRotation = new Quaternion(0, 0, 0, 1);
    }

    public class AddComponentMenuAttribute : Attribute
    {
        public AddComponentMenuAttribute(string menuName) { }
    }

    public class ExecuteInEditModeAttribute : Attribute
    {
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public override string ToString() { return String.Format("({0:0.###}, {1:0.###})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        // Scales to length 1; a vector too short to have a direction becomes zero.
        public void Normalize()
        {
            var length = (float)Math.Sqrt(x * x + y * y + z * z);
            this = length > 1e-5f ? this * (1 / length) : zero;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public override string ToString() { return String.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString() { return String.Format("({0:0.#}, {1:0.#}, {2:0.#} x {3:0.#})", x, y, width, height); }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
    }

    public static class Time
    {
        public static float deltaTime = 1f / 30;
        public static float time;
    }

    public static class Input
    {
        // Set by the host: it plays the device's tilt.
        public static Vector3 acceleration;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public static class Screen
    {
        public static int width = 960;
        public static int height = 640;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        // The scene asked for during the frame; the host opens it after the frame, as the engine does.
        public static string levelToLoad;

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }
    }
}
