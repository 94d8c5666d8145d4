/*
 * Draws the labels array as a vertically scrolling IMGUI list; scrollPosition keeps the scroll
 * offset between frames.
 */
using UnityEngine;

[System.Serializable]
public class GUIListClass : GUIElementClass
{
    public Rect scrollRect;

    public string[] labels;

    public Vector2 scrollPosition;

    public float itemHeight;

    public int itemLines;

    private int _lastFingerId;

    private float _scrollPositionY;

    private float _assignedSpeed;

    private float speedY;

    private int _lastSpeedDir;

    public GUIListClass()
    {
        scrollPosition = Vector2.zero;
        _lastFingerId = -1;
    }

    public virtual void OnGUI()
    {
        // Borrows the font of this object's GUIText and sets it on the shared skin, which also
        // affects later GUI calls.
        GUI.skin.font = guiText.font;
        // Content height is itemHeight times the label count; for example, 10 labels of 30 give
        // 300. The width is 20 less than the view, leaving room for the scrollbar.
        scrollPosition =
            GUI.BeginScrollView(scrollRect, scrollPosition,
                                new Rect(0, 0, scrollRect.width - 20,
                                         itemHeight *
                                         labels.Length));
        for (int i = 0;
             i < labels.Length;
             ++i)
            GUI.Label(new Rect(0, itemHeight*(i + 0.09f), scrollRect.width, itemHeight), labels[i]);
        GUI.EndScrollView();
    }

    public virtual void Update()
    {
    }

    public virtual void LateUpdate()
    {
    }

    public virtual void Main()
    {
    }
}
