using System;
using UnityEngine;

[Serializable]
public class AnimatedCharTextureUV : MonoBehaviour
{
    /// <summary>
    /// Plays one row of a sprite sheet; frames step along columns only and rowFrameStart picks the
    /// row.
    /// </summary>
    public virtual void aniSprite(float columnSize, float rowSize, float colFrameStart, float rowFrameStart, int totalFrames, int framesPerSecond)
    {
        // The frame comes from global time, so every caller on the same settings shows the same
        // frame.
        var index = (int)(Time.time * framesPerSecond);
          // repeat when exhausting all frames
        index = index % totalFrames;

          // Size of every tile
        var size = new Vector2(1.0f / columnSize, 1.0f / rowSize);

          // column and row indices
        var colIndex = index % columnSize;
        // Always zero, so the vertical position comes from rowFrameStart alone.
        var rowIndex = (0 / columnSize);

        // Build offset
          // v coordinate is the bottom of the image in opengl so we need to invert.
        var offset = new Vector2((colIndex + colFrameStart) * size.x, (1.0f - size.y) - ((rowIndex + rowFrameStart) * size.y));

        renderer.material.mainTextureOffset = offset;
        renderer.material.mainTextureScale = size;
        // Shifts the normal map along with the color texture so both stay on the same frame.
        renderer.material.SetTextureOffset("_BumpMap", offset);
        renderer.material.SetTextureScale("_BumpMap", size);
    }

    public virtual void Main()
    {
    }
}
