using System;
using UnityEngine;

[Serializable]
public class Boom : MonoBehaviour
{
    public int uvAnimationTileX;
    public int uvAnimationTileY;
    public float framesPerSecond;
    public int oldIndex;
    private float timer;

    /// <summary>
    /// Defaults for a newly added component; values saved in the scene or prefab replace them.
    /// </summary>
    public Boom()
    {
        this.uvAnimationTileX = 3;
        this.uvAnimationTileY = 3;
        this.framesPerSecond = 10f;
    }

    /// <summary>
    /// Shows frame 0 in the top-left cell. With 3x3 tiles the scale is (0.333, 0.333) and the
    /// offset is (0, 0.667), because UV y grows upward.
    /// </summary>
    public virtual void Start()
    {
        Vector2 size = new Vector2(1 / (float)uvAnimationTileX, 1 / (float)uvAnimationTileY);
        // Correct texture coordinates = first row first as seen from openGL.
        int u = 0;                   // Column 0..uvAnimationTileX-1
        int v = 0;                   // First row as seen in openGL.
        Vector2 offset = new Vector2(u * size.x, 1.0F - size.y - v * size.y);
        // Set size to match upper left corner of texture (uv ranging 0.0 to 1.0)
        renderer.material.SetTextureOffset("_MainTex", offset);
        renderer.material.SetTextureScale("_MainTex", size);
    }

    public virtual void Update()
    {
        // Frames follow elapsed time rather than rendered frames, so a slow frame can skip cells.
        // With the defaults, 9 frames at 10 fps last 0.9 s.
        timer += Time.deltaTime;
        int index = (int)(timer * framesPerSecond);
        if (index >= uvAnimationTileX * uvAnimationTileY) Destroy(gameObject);
        // oldIndex starts at 0, which Start has already drawn, so the first redraw happens at
        // index 1.
        if (oldIndex == index) return;
        oldIndex = index;
        Vector2 size = new Vector2(1 / (float)uvAnimationTileX, 1 / (float)uvAnimationTileY);
        // Correct texture coordinates = first row first as seen from openGL.
        int u = index % uvAnimationTileX;                        // Column 0..uvAnimationTileX-1
        int v = index / uvAnimationTileX;                        // First row as seen in openGL.
        // With 3x3 tiles, index 5 gives u=2 and v=1, so the offset is (0.667, 0.333).
        Vector2 offset = new Vector2(u * size.x, 1.0F - size.y - v * size.y);
        // Set size to match upper left corner of texture (uv ranging 0.0 to 1.0)
        renderer.material.SetTextureOffset("_MainTex", offset);
        renderer.material.SetTextureScale("_MainTex", size);
    }

    public virtual void Main()
    {
    }
}
