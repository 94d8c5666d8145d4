/*
 * Draws value copies of a texture between left and right arrow textures and lets the mouse change
 * value within 0..width. A click on the left arrow decrements, a click on the right arrow
 * increments, and a press in between starts a drag that sets value from the pointer's x until the
 * button is released. Each change is reported to GUIClass through MenuItemClick unless menuItem is
 * DEFAULT. lastFingerId doubles as the drag flag: 1 while dragging and -1 otherwise.
 */
using UnityEngine;

[System.Serializable]
public class GUISpinnerClass : GUIElementClass
{
    private static GUISpinnerClass[] allGUISpinners;

    private static string namePrefix = "guis_";

    private static bool enumeratedGUISpinners;

    public Texture textureLeft;

    public Texture textureRight;

    public Texture texture;

    public Vector2 position;

    public int width;

    public int value;

    private int lastFingerId;

    public GUISpinnerClass()
    {
        lastFingerId = -1;
    }

    public static GUISpinnerClass Create(Vector2 position, int width, int value, Texture textureLeft,
                                         Texture textureRight, Texture texture, MENU_ITEM menuItem)
    {
        GameObject go = new GameObject(namePrefix + menuItem);
        GUISpinnerClass guiSpinner = (GUISpinnerClass) go.AddComponent(typeof (GUISpinnerClass));
        guiSpinner.menuItem = menuItem;
        guiSpinner.texture = texture;
        guiSpinner.textureRight = textureRight;
        guiSpinner.textureLeft = textureLeft;
        // Stores the position in GUI pixels with y flipped from viewport space; for example, (0.5,
        // 0.25) on an 800×600 screen becomes (400, 450).
        guiSpinner.position = new Vector2(position.x*Screen.width, (1 - position.y)*Screen.height);
        guiSpinner.width = width;
        guiSpinner.value = value;
        return (guiSpinner);
    }

    public virtual void OnGUI()
    {
        // The arrows sit texture.width/2*(width+1)*1.2 either side of centre. With width 5 and a
        // 20-pixel texture that offset is 10*6*1.2 = 72.
        GUI.DrawTexture(
            new Rect(position.x - textureLeft.width/2 - texture.width/2*(width + 1)*1.2f,
                     position.y - textureLeft.height/2, textureLeft.width, textureLeft.height), textureLeft);
        GUI.DrawTexture(
            new Rect(position.x - textureRight.width/2 + texture.width/2*(width + 1)*1.2f,
                     position.y - textureRight.height/2, textureRight.width, textureRight.height), textureRight);
        {
            for (
                int i = 0;
                i < value;
                ++i)
                GUI.DrawTexture(
                    new Rect(position.x + texture.width*(i - (width - 0.2f)/2)*1.2f, position.y - texture.height/2,
                             texture.width, texture.height), texture);
        }
    }

    public virtual void Update()
    {
        if (!enumeratedGUISpinners)
        {
            // As with buttons, this is filled once by the first Update of any spinner.
            allGUISpinners = (GUISpinnerClass[]) FindObjectsOfType(typeof (GUISpinnerClass));
            enumeratedGUISpinners = true;
        }
        // For example, a 32-pixel arrow, a 20-pixel texture and width 5 give 32 + 20*5.5*1.2 =
        // 164.
        float fullWidth = textureLeft.width + texture.width*(width + 0.5f)*1.2f;
        float fullHeight = textureLeft.height;
        // Input.mousePosition has its origin at bottom-left, so the GUI y is flipped back before
        // testing.
        Rect fullRect = new Rect(position.x - fullWidth/2, Screen.height - (position.y + fullHeight/2),
                                 fullWidth, fullHeight);
        int buttonIndex = -1;
        if (Input.GetMouseButtonDown(0) && fullRect.Contains(Input.mousePosition))
            buttonIndex = (int) ((Input.mousePosition.x - position.x + fullWidth/2)/fullWidth*(width + 2));
        if (buttonIndex >= 0)
        {
            if (buttonIndex == 0)
            {
                value = Mathf.Max(0, value - 1);
                if (menuItem != MENU_ITEM.DEFAULT)
                    GUIClass.GetGUIObject().MenuItemClick(menuItem);
            }
            else if (buttonIndex > width)
            {
                value = Mathf.Min(width, value + 1);
                if (menuItem != MENU_ITEM.DEFAULT)
                    GUIClass.GetGUIObject().MenuItemClick(menuItem);
            }
            else lastFingerId = 1;
        }
        if (lastFingerId == 1)
        {
            // Subtracting 0.5 and clamping maps the pointer to 0..width. For example, a slot
            // position of 3.7 sets value 3, and a pointer over the left arrow clamps to 0. This
            // runs in the press frame too.
            buttonIndex = (int) ((Input.mousePosition.x - position.x + fullWidth/2)/fullWidth*(width + 2) - 0.5f);
            buttonIndex = Mathf.Max(0, Mathf.Min(width, buttonIndex));
            if (buttonIndex != value)
            {
                value = buttonIndex;
                if (menuItem != MENU_ITEM.DEFAULT)
                    GUIClass.GetGUIObject().MenuItemClick(menuItem);
            }
        }
        // Checked after the drag step, so the release frame still updates value.
        if (Input.GetMouseButtonUp(0)) lastFingerId = -1;
    }

    public virtual int GetLastFingerId()
    {
        return lastFingerId;
    }

    public virtual void Main()
    {
    }
}
