/*
 * Groups GUI elements under one GameObject tagged with a MENU_ITEM_CONTAINER id, optionally with a
 * full-screen or centred backdrop texture. Reset caches the child GUIElementClass components.
 * Hide, Unhide, GetGUIElementByMenuItem and Delete all work on that cache, so elements added after
 * Reset are not reached until Reset runs again. All except Delete need Reset to have run first.
 */
using UnityEngine;

[System.Serializable]
public class GUIContainerClass : MonoBehaviour
{
    private static string namePrefix = "guic_";

    public MENU_ITEM_CONTAINER menuItemContainer;

    private Component[] _GUIElements;

    public static GUIContainerClass Create(MENU_ITEM_CONTAINER menuItemContainer, Texture texture)
    {
        return (Create(menuItemContainer, texture, true));
    }

    public static GUIContainerClass Create(MENU_ITEM_CONTAINER menuItemContainer, Texture texture, bool fit)
    {
        // With a texture, the size passed on is the screen margin around it, and the size overload
        // subtracts that margin from the screen again. For example, a 512×256 texture on a
        // 1024×768 screen passes (512, 512), which turns back into (512, 256).
        return (texture
                    ? Create(menuItemContainer, texture,
                             new Vector2(Screen.width - texture.width, Screen.height - texture.height), fit)
                    : Create(menuItemContainer, texture, Vector2.zero, fit));
    }

    public static GUIContainerClass Create(MENU_ITEM_CONTAINER menuItemContainer, Texture texture, Vector2 size,
                                           bool fit)
    {
        GameObject go = new GameObject(namePrefix + menuItemContainer);
        // Viewport centre, so the inset below is relative to the middle of the screen.
        go.transform.position = new Vector3(0.5f, 0.5f, 0);
        GUITexture guiTex;
        if (texture)
        {
            guiTex = (GUITexture) go.AddComponent(typeof (GUITexture));
            guiTex.texture = texture;
            // Without fit, or without a texture, the inset keeps the component's default.
            if (fit)
            {
                size = new Vector2(Screen.width - size.x, Screen.height - size.y);
                // Negative width and height make the rect run from +half back to -half, centring
                // the texture. For example, size (512, 256) gives (256, 128, -512, -256).
                guiTex.pixelInset = new Rect(size.x/2, size.y/2, -size.x, -size.y);
            }
        }
        go.AddComponent(typeof (GUIContainerClass));
        GUIContainerClass guiContainer = (GUIContainerClass) go.GetComponent(typeof (GUIContainerClass));
        guiContainer.menuItemContainer = menuItemContainer;
        return (guiContainer);
    }

    public static GUIContainerClass Create(MENU_ITEM_CONTAINER menuItemContainer)
    {
        return (Create(menuItemContainer, null));
    }

    public virtual void Reset()
    {
        // includeInactive is true so hidden elements are included. Each element's Reset hook runs
        // once it is collected.
        _GUIElements = GetComponentsInChildren(typeof (GUIElementClass), true);
        foreach (GUIElementClass element in _GUIElements)
        {
            element.Reset();
        }
    }

    public virtual void Hide()
    {
        foreach (GUIElementClass element in _GUIElements)
        {
            element.Hide();
        }
        // Elements are hidden one by one before the container itself is deactivated.
        gameObject.active = false;
    }

    public virtual void Unhide()
    {
        foreach (GUIElementClass element in _GUIElements)
        {
            element.Unhide();
        }
        gameObject.active = true;
    }

    public virtual GUIElementClass AddElement(GUIElementClass guiElement)
    {
        guiElement.transform.parent = transform;
        return (guiElement);
    }

    public virtual GUIElementClass GetGUIElementByMenuItem(MENU_ITEM menuItem)
    {
        foreach (GUIElementClass element in _GUIElements)
        {
            // Returns the first element in child order with a matching id, or null if none
            // matches.
            if (element.menuItem == menuItem) return (element);
        }
        return (null);
    }

    public virtual void Delete()
    {
        // The null check lets Delete run before Reset. Elements are destroyed first, then the
        // container object.
        if (_GUIElements != null)
        {
            foreach (GUIElementClass element in _GUIElements)
            {
                element.Delete();
            }
        }
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
