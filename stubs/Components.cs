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

    public class CharacterController : Component
    {
        public Vector3 velocity;

        // Moves the object by the motion; the velocity is that motion per second.
        public void Move(Vector3 motion)
        {
            transform.position += motion;
            velocity = motion * (1 / Time.deltaTime);
        }
    }
}
