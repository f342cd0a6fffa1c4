// Stand-in for the Unity engine: only the members that src/ and example/ call, with no physics,
// rendering or input devices behind it. Nothing turns.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public struct Quaternion { }

    public static class Mathf
    {
        /// <summary>
        /// When a equals b, this gives NaN because Math.Clamp passes NaN through, whereas Unity
        /// returns 0.
        /// </summary>
        public static float InverseLerp(float a, float b, float value) => Math.Clamp((value - a) / (b - a), 0f, 1f);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
        public static float Abs(float f) => Math.Abs(f);
        public static float Sign(float f) => f >= 0 ? 1 : -1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new();

        public static float GetAxis(string axisName) => axes[axisName];
    }

    public class HideInInspector : Attribute { }

    public class Object
    {
        public virtual string name { get; set; }
    }

    public class ScriptableObject : Object { }

    public class Texture2D : Object { }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void BroadcastMessage(string methodName)
        {
            foreach (MonoBehaviour behaviour in transform.GetComponentsInChildren<MonoBehaviour>())
            {
                behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public override string name => gameObject.name;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() =>
            gameObject.components.OfType<T>().Concat(transform.children.SelectMany(child => child.GetComponentsInChildren<T>())).ToArray();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new();
        Transform parent;
        public Vector3 localPosition;
        public Quaternion rotation;
        /// <summary>
        /// This is always +Z and ignores rotation, unlike Unity, which rotates the forward axis.
        /// </summary>
        public Vector3 forward => new Vector3(0, 0, 1);

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value + parent.position * -1;
        }

        public void SetParent(Transform newParent)
        {
            parent = newParent;
            // localPosition is kept, so the world position shifts, and the object stays in its old
            // parent's children. Unity keeps the world position by default and detaches the object
            // from its old parent.
            newParent.children.Add(this);
        }
    }

    public class MonoBehaviour : Component { }

    public class Rigidbody : Component
    {
        public Vector3 centerOfMass, velocity, angularVelocity;

        public Vector3 GetRelativePointVelocity(Vector3 relativePoint) => velocity + Vector3.Cross(angularVelocity, relativePoint);
    }

    public class WheelCollider : Component
    {
        public float motorTorque;

        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            // Only the transform's position is returned, while Unity's pose also reflects
            // suspension travel.
            pos = transform.position;
            quat = transform.rotation;
        }
    }
}
