/*
 * Builds clickable menu buttons from a GUITexture or GUIText placed on a new GameObject. Each
 * frame, a mouse-down hit on a button is reported to the GUIClass object through MenuItemClick.
 * IsClick computes its answer once per frame and caches it in clickFlag and clickChecked.
 * LateUpdate clears that cache so the next frame tests again, and Hide clears finger state before
 * deactivating the object.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof (GUIElement))]
public class GUIButtonClass : GUIElementClass
{
    /// <summary>
    /// Filled by the first Update of any button. enumeratedGUIButtons is never set back to false in
    /// this class, so buttons created afterwards are not in the array.
    /// </summary>
    private static GUIButtonClass[] allGUIButtons;

    private static string namePrefix = "guib_";

    private static bool enumeratedGUIButtons;

    private bool clickFlag;

    private bool clickChecked;

    [HideInInspector]
    public GUIElement gui;

    private int lastFingerId;

    private bool resetFingerIdFlag;

    public static GUIButtonClass Create(Vector2 position, Vector2 size, Texture texture, MENU_ITEM menuItem,
                                        Color color)
    {
        GameObject go = new GameObject(namePrefix + menuItem);
        GUITexture guiTex = (GUITexture) go.AddComponent(typeof (GUITexture));
        guiTex.texture = texture;
        // Centres the texture on the object's position; for example, size 100×40 gives an inset of
        // (-50, -20, 100, 40).
        guiTex.pixelInset = new Rect(-size.x/2, -size.y/2, size.x, size.y);
        guiTex.color = color;
        // With zero scale the texture is drawn at its pixelInset size in pixels instead of being
        // stretched with the screen.
        go.transform.localScale = Vector3.zero;
        go.transform.position = position;
        GUIButtonClass guiButton = (GUIButtonClass) go.AddComponent(typeof (GUIButtonClass));
        guiButton.menuItem = menuItem;
        guiButton.gui = guiTex;
        return (guiButton);
    }

    public static GUIButtonClass Create(Vector2 position, Texture texture, MENU_ITEM menuItem, Color color)
    {
        // Uses the texture's own pixel dimensions as the button size.
        return (Create(position, new Vector2(texture.width, texture.height), texture, menuItem, color));
    }

    public static GUIButtonClass Create(Vector2 position, Vector2 size, Texture texture, MENU_ITEM menuItem)
    {
        // The other overloads fall back to a mid-grey tint with full alpha.
        return (Create(position, size, texture, menuItem, new Color(0.5f, 0.5f, 0.5f, 1)));
    }

    public static GUIButtonClass Create(Vector2 position, Texture texture, MENU_ITEM menuItem)
    {
        return (Create(position, new Vector2(texture.width, texture.height), texture, menuItem,
                       new Color(0.5f, 0.5f, 0.5f, 1)));
    }

    public static GUIButtonClass Create(Vector2 position, string label, MENU_ITEM menuItem, Font font)
    {
        GameObject go = new GameObject(namePrefix + menuItem);
        GUIText guiText = (GUIText) go.AddComponent(typeof (GUIText));
        guiText.text = label;
        guiText.anchor = TextAnchor.MiddleCenter;
        guiText.font = font;
        go.transform.position = position;
        GUIButtonClass guiButton = (GUIButtonClass) go.AddComponent(typeof (GUIButtonClass));
        guiButton.menuItem = menuItem;
        guiButton.gui = guiText;
        return (guiButton);
    }

    public virtual void Start()
    {
        // Covers buttons added in the editor rather than through Create, where gui was never
        // assigned.
        if (!gui) gui = (GUIElement) GetComponent(typeof (GUIElement));
    }

    public virtual void Update()
    {
        if (!enumeratedGUIButtons)
        {
            allGUIButtons = (GUIButtonClass[]) FindObjectsOfType(typeof (GUIButtonClass));
            enumeratedGUIButtons = true;
        }
        // Buttons with the DEFAULT item never report clicks.
        if (menuItem != MENU_ITEM.DEFAULT && IsClick())
            GUIClass.GetGUIObject().MenuItemClick(menuItem);
    }

    public virtual void ResetFinger()
    {
        lastFingerId = -1;
        resetFingerIdFlag = false;
        clickChecked = false;
    }

    public virtual void LateUpdate()
    {
        // LateUpdate runs after every Update, so clearing the cache here makes each frame evaluate
        // IsClick afresh. Repeated calls within one frame still return the same answer.
        clickFlag = false;
        clickChecked = false;
        if (resetFingerIdFlag) ResetFinger();
    }

    public virtual bool IsClick()
    {
        if (!clickChecked)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Hit-tests the mouse position in screen pixels. Setting resetFingerIdFlag makes
                // LateUpdate call ResetFinger this frame.
                clickFlag = gui.HitTest(Input.mousePosition);
                resetFingerIdFlag = true;
                clickChecked = true;
                return clickFlag;
            }
            clickFlag = false;
            clickChecked = true;
        }
        return clickFlag;
    }

    public virtual int GetLastFingerId()
    {
        return lastFingerId;
    }

    public override void Hide()
    {
        // Clears the click state before hiding, so a hidden button does not keep a stale hit.
        ResetFinger();
        base.Hide();
    }

    public virtual void Main()
    {
    }

    public GUIButtonClass()
    {
        lastFingerId = -1;
    }
}
