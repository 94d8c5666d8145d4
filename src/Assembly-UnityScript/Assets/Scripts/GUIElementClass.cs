/*
 * Base menu widget: holds a MENU_ITEM id, toggles or destroys its GameObject, and leaves Reset as
 * an empty override hook.
 */
using UnityEngine;

[System.Serializable]
public class GUIElementClass : MonoBehaviour
{
    public MENU_ITEM menuItem;

    public virtual void Hide()
    {
        gameObject.active = false;
    }

    public virtual void Unhide()
    {
        gameObject.active = true;
    }

    public virtual void Reset()
    {
    }

    public virtual void Delete()
    {
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
