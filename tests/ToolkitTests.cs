// The toolkit's pieces that no menu calls, each on objects built as a scene would hold them.
using UnityEngine;
using Xunit;

public class ToolkitTests
{
    /// <summary>
    /// A tolerance of 0.001 is needed, as thirds have no exact float form.
    /// </summary>
    private static void AssertTile(Material material, float x, float y)
    {
        Assert.Equal(x, material.mainTextureOffset.x, 0.001f);
        Assert.Equal(y, material.mainTextureOffset.y, 0.001f);
    }

    [Fact]
    public void BoomShowsTheNineTilesInTurnThenIsDestroyed()
    {
        GameObject boom = new GameObject("boom");
        Material material = new Material();
        ((Renderer) boom.AddComponent(typeof (Renderer))).material = material;
        // A 3 by 3 sheet, one tile per tenth of a second, row by row from the top left: at 0.4
        // seconds tile 4 sits at (1/3, 1/3), at 0.8 the last at (2/3, 0).
        boom.AddComponent(typeof (Boom));
        Engine.Frame();
        AssertTile(material, 0, 2/3f);
        Assert.Equal(1/3f, material.mainTextureScale.x, 0.001f);
        Assert.Equal(1/3f, material.mainTextureScale.y, 0.001f);
        Engine.Run(0.1f);
        AssertTile(material, 1/3f, 2/3f);
        Engine.Run(0.3f);
        AssertTile(material, 1/3f, 1/3f);
        Engine.Run(0.4f);
        AssertTile(material, 2/3f, 0);
        Assert.True(boom);
        Engine.Run(0.1f);
        // At 0.9 seconds, after the ninth tile, the object is gone and tests false.
        Assert.False(boom);
    }

    [Fact]
    public void DayNightSwitchesTexturesAndLights()
    {
        DayNightItem item = new DayNightItem();
        item.material = new Material();
        item.dayTexture = new Texture2D(8, 8);
        item.nightTexture = new Texture2D(8, 8);
        DayNightSystem system = (DayNightSystem) new GameObject("DayNight").AddComponent(typeof (DayNightSystem));
        system.dayNightMaterials = new[] {item};
        system.dayLight = (Light) new GameObject("Sun").AddComponent(typeof (Light));
        system.nightLight = (Light) new GameObject("Moon").AddComponent(typeof (Light));
        // The static calls reach the system built above, swapping each item's texture and which
        // light is active.
        DayNightSystem.SwitchToNight();
        Assert.Same(item.nightTexture, item.material.mainTexture);
        Assert.False(system.dayLight.active);
        Assert.True(system.nightLight.active);
        DayNightSystem.SwitchToDay();
        Assert.Same(item.dayTexture, item.material.mainTexture);
        Assert.True(system.dayLight.active);
        Assert.False(system.nightLight.active);
    }

    [Fact]
    public void ListDrawsItsLabelsInItsScrollViewWithTheTextFont()
    {
        GameObject go = new GameObject("list");
        Font font = new Font();
        ((GUIText) go.AddComponent(typeof (GUIText))).font = font;
        GUIListClass list = (GUIListClass) go.AddComponent(typeof (GUIListClass));
        list.scrollRect = new Rect(10, 20, 200, 60);
        list.labels = new[] {"one", "two", "three"};
        list.itemHeight = 30;
        Engine.Frame();
        // The view is three items of 30, so 90 high, and 20 narrower than the 200-wide scroll
        // area; each label sits 2.7 below its item's top.
        Assert.Contains("BeginScrollView (10, 20, 200, 60) view (0, 0, 180, 90)\n" +
                        "Label (0, 2.7, 200, 30) \"one\"\nLabel (0, 32.7, 200, 30) \"two\"\n" +
                        "Label (0, 62.7, 200, 30) \"three\"\nEndScrollView", Engine.Show().Replace("\r", ""));
        // The GUIText's font becomes the skin's font.
        Assert.Same(font, GUI.skin.font);
    }

    [Fact]
    public void MyVector3ComparesTheLengthInTheGroundPlane()
    {
        Vector3 v = new Vector3(3, 100, 4);
        // Only x and z count: 3 and 4 give a length of 5, though y is 100, so both comparisons
        // flip between 4.9 and 5.1.
        Assert.True(MyVector3.IsMagnitudeLess(v, 5.1f));
        Assert.False(MyVector3.IsMagnitudeLess(v, 4.9f));
        Assert.True(MyVector3.IsMagnitudeMore(v, 4.9f));
        Assert.False(MyVector3.IsMagnitudeMore(v, 5.1f));
    }
}
