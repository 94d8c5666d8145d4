/*
 * Central menu controller: one GUIClass instance is located lazily in the scene and its child
 * GUIContainerClass objects act as menu screens. Reset collects those containers and resets each
 * one. ActivateContainer, DeleteContainer and the lookups iterate that cached array, so Reset must
 * run first; otherwise the foreach over a null array throws. Buttons and spinners report clicks to
 * MenuItemClick, which is empty here and virtual so a subclass can handle them.
 */
using UnityEngine;

[System.Serializable]
public class GUIClass : MonoBehaviour
{
    private static MENU_ITEM_CONTAINER activeMenuItemContainer = MENU_ITEM_CONTAINER.DEFAULT;

    private static GUIClass _guiObject;

    private static Component[] _GUIContainers;

    public static GUIClass GetGUIObject()
    {
        // Unity's bool conversion is false for null and for destroyed objects, so a destroyed
        // instance is found again.
        if (!_guiObject) _guiObject = (GUIClass) FindObjectOfType(typeof (GUIClass));
        return (_guiObject);
    }

    public static void Reset()
    {
        // includeInactive is true, so hidden containers are collected too. Each container's Reset
        // caches its own elements.
        _GUIContainers = GetGUIObject().GetComponentsInChildren(typeof (GUIContainerClass), true);
        foreach (GUIContainerClass container in _GUIContainers)
        {
            container.Reset();
        }
    }

    public static void ActivateContainer(MENU_ITEM_CONTAINER menuItemContainer)
    {
        // Activating the already active container does nothing. Because the start value is
        // DEFAULT, a first request for DEFAULT hides nothing.
        if (menuItemContainer == activeMenuItemContainer) return;
        foreach (GUIContainerClass container in _GUIContainers)
        {
            if (container.menuItemContainer == menuItemContainer)
                container.Unhide();
            else
                container.Hide();
        }
        activeMenuItemContainer = menuItemContainer;
    }

    public virtual void MenuItemClick(MENU_ITEM menuItem)
    {
    }

    public virtual void iPad()
    {
    }

    /// <summary>
    /// Defaults fit to true.
    /// </summary>
    public static GUIContainerClass AddContainer(MENU_ITEM_CONTAINER menuItemContainer, Texture texture)
    {
        return (AddContainer(menuItemContainer, texture, true));
    }

    public static GUIContainerClass AddContainer(MENU_ITEM_CONTAINER menuItemContainer, Texture texture, Vector2 size,
                                                 bool fit)
    {
        GUIContainerClass guiContainer = GUIContainerClass.Create(menuItemContainer, texture, size, fit);
        // Parenting under the GUIClass object lets the next Reset find the new container. It is
        // not in _GUIContainers until Reset runs again.
        guiContainer.transform.parent = GetGUIObject().transform;
        return (guiContainer);
    }

    public static GUIContainerClass AddContainer(MENU_ITEM_CONTAINER menuItemContainer, Texture texture, bool fit)
    {
        GUIContainerClass guiContainer = GUIContainerClass.Create(menuItemContainer, texture, fit);
        guiContainer.transform.parent = GetGUIObject().transform;
        return (guiContainer);
    }

    public static void DeleteContainer(MENU_ITEM_CONTAINER menuItemContainer)
    {
        foreach (GUIContainerClass container in _GUIContainers)
        {
            // Delete destroys the container but the array keeps the reference. This check skips
            // destroyed entries on later calls.
            if (container && container.menuItemContainer == menuItemContainer)
                container.Delete();
        }
    }

    public static GUIElementClass GetGUIElementByMenuItem(MENU_ITEM menuItem)
    {
        if (_GUIContainers != null)
        {
            foreach (GUIContainerClass container in _GUIContainers)
            {
                // Stops at the first container that matches the active id. If that container lacks
                // the element, the result is null even when another container has it.
                if (container.menuItemContainer == activeMenuItemContainer)
                    return (container.GetGUIElementByMenuItem(menuItem));
            }
        }
        return (null);
    }

    public static GUIElementClass GetGUIElementByMenuItem(MENU_ITEM menuItem, bool all)
    {
        // With all false, only the active container is searched. With all true, every container is
        // tried and the first match in child order is returned.
        if (!all) return (GetGUIElementByMenuItem(menuItem));
        else
        {
            if (_GUIContainers != null)
            {
                GUIElementClass guiTemp;
                foreach (GUIContainerClass container in _GUIContainers)
                {
                    guiTemp = container.GetGUIElementByMenuItem(menuItem);
                    if (guiTemp) return (guiTemp);
                }
            }
            return (null);
        }
    }

    public virtual void Main()
    {
    }
}
