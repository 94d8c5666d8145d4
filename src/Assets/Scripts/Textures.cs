/*
 * Keeps the game's textures in one array; Awake stores the instance so that the static Get can
 * index it by TEXTURE_TYPE.
 */
using System;
using UnityEngine;

[Serializable]
public class Textures : MonoBehaviour
{
    public Texture[] textures;
    private static Textures _this;

    public virtual void Awake()
    {
        _this = this;
    }

    public static Texture Get(TEXTURE_TYPE type)
    {
        return _this.textures[(int) type];
    }
}
