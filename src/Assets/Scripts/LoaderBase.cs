/*
 * Base for loading scripts: Start yields nothing at once, and Update calls the subclass's LoadGame
 * on every frame.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public abstract class LoaderBase : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield break;
    }

    protected abstract void LoadGame();

    public virtual void Update()
    {
        LoadGame();
    }
}
