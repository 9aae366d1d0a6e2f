// Stand-in for the Unity engine (a host these machines lack): the renderer, its material and the
// character controller, doing plainly what the game's scripts ask of them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    // Keeps each texture's offset and scale by its name so they can be read back.
    public class Material : Object
    {
        private Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        private Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        public Vector2 mainTextureOffset
        {
            get { return GetTextureOffset("_MainTex"); }
            set { SetTextureOffset("_MainTex", value); }
        }

        public Vector2 mainTextureScale
        {
            get { return GetTextureScale("_MainTex"); }
            set { SetTextureScale("_MainTex", value); }
        }

        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
        public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
        public Vector2 GetTextureOffset(string propertyName) { return offsets.GetValueOrDefault(propertyName); }
        public Vector2 GetTextureScale(string propertyName) { return scales.GetValueOrDefault(propertyName, new Vector2(1, 1)); }
    }

    // A box of the given size around its object's position.
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 size;

        public bool Contains(Vector3 point)
        {
            var center = transform.position;
            return Math.Abs(point.x - center.x) <= size.x / 2 && Math.Abs(point.y - center.y) <= size.y / 2 && Math.Abs(point.z - center.z) <= size.z / 2;
        }
    }

    public class CharacterController : Component
    {
        // Moves the object by the motion, resting on top of any solid box it would sink into, and
        // sends OnTriggerEnter to its scripts for each trigger box it comes into.
        public void Move(Vector3 motion)
        {
            var from = transform.position;
            var to = from + motion;
            var others = new List<Collider>();
            foreach (var go in Engine.scene)
                if (go.active && go != gameObject && go.GetComponent(typeof(Collider)) != null)
                    others.Add((Collider)go.GetComponent(typeof(Collider)));
            foreach (var other in others)
                if (!other.isTrigger && other.Contains(to))
                    to.y = other.transform.position.y + other.size.y / 2;
            transform.position = to;
            foreach (var other in others)
                if (other.isTrigger && other.Contains(to) && !other.Contains(from))
                    gameObject.SendMessage("OnTriggerEnter", other);
        }
    }
}
