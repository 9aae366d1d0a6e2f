using System;
using UnityEngine;

/// <summary>
/// Loops a grid of frames row by row; with the default 24 by 1 at 10 fps a cycle takes 2.4 seconds.
/// </summary>
[Serializable]
public class AnimatedTextureUV : MonoBehaviour
{
    public int uvAnimationTileX = 24;
    public int uvAnimationTileY = 1;
    public float framesPerSecond = 10.0f;

    public virtual void Update()
    {
        // Forced on every frame, so disabling the renderer elsewhere has no lasting effect.
        renderer.enabled = true;
        var index = (int)(Time.time * framesPerSecond);
          // repeat when exhausting all frames
        index = index % (uvAnimationTileX * uvAnimationTileY);

          // Size of every tile
        var size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);

          // Split into horizontal and vertical index
        var uIndex = index % uvAnimationTileX;
        // Integer division gives the row; index 25 in a 24-wide grid gives column 1 and row 1.
        var vIndex = index / uvAnimationTileX;

          // Build offset
          // v coordinate is the bottom of the image in opengl so we need to invert.
        var offset = new Vector2(uIndex * size.x, 1.0f  - size.y - vIndex * size.y);

        renderer.material.SetTextureOffset("_MainTex", offset);
        renderer.material.SetTextureScale("_MainTex", size);
    }

    public virtual void Main()
    {
    }
}
