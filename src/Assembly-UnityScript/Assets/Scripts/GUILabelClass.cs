/*
 * Creates a centred text label on a new GameObject with a given font and optional material, and
 * lets callers replace its text later. The shorter Create overload passes a null material.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof (GUIElement))]
public class GUILabelClass : GUIElementClass
{
    private bool clickFlag;

    private bool clickChecked;

    private int lastFingerId;

    private bool resetFingerIdFlag;

    public GUILabelClass()
    {
        lastFingerId = -1;
    }

    private static string namePrefix = "guil_";

    public static GUILabelClass Create(Vector2 position, string label, MENU_ITEM menuItem, Font font)
    {
        return (Create(position, label, menuItem, font, null));
    }

    public static GUILabelClass Create(Vector2 position, string label, MENU_ITEM menuItem, Font font,
                                       Material fontMaterial)
    {
        // The object's name is the prefix plus the menu item's name, as with buttons and
        // containers.
        GameObject go = new GameObject(namePrefix + menuItem);
        GUIText guiText = (GUIText) go.AddComponent(typeof (GUIText));
        guiText.text = label;
        guiText.anchor = TextAnchor.MiddleCenter;
        guiText.font = font;
        guiText.material = fontMaterial;
        go.transform.position = position;
        GUILabelClass guiLabel = (GUILabelClass) go.AddComponent(typeof (GUILabelClass));
        guiLabel.menuItem = menuItem;
        return (guiLabel);
    }

    public virtual void SetText(string text)
    {
        // Writes through the inherited guiText shortcut, so the object needs a GUIText, which
        // Create adds.
        guiText.text = text;
    }

    public virtual void Main()
    {
    }
}
