/*
 * Serializable record pairing a material with its day and night textures.
 */
using UnityEngine;

[System.Serializable]
public class DayNightItem
{
    public Material material;

    public Texture dayTexture;

    public Texture nightTexture;
}
