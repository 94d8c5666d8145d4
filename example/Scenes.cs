// The host's part: builds each scene as its Unity scene file holds it. The art is blank placeholders.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// This must run before the first Application.LoadLevel, because Engine.Load looks the name up
    /// in Engine.scenes and a name that is not registered throws KeyNotFoundException.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["splash"] = Splash;
        Engine.scenes["load"] = Load;
        Engine.scenes["game_iPad"] = Game;
    }

    private static void Splash()
    {
        GameObject splash = new GameObject("splash");
        splash.transform.position = new Vector3(0.5f, 0.5f, 0);
        // With scale zero and the default pixelInset, GUITexture.ScreenRect gives (512, 384, 0, 0)
        // on the 1024 by 768 screen, which is a point at the centre and not a full-screen image.
        splash.transform.localScale = Vector3.zero;
        splash.AddComponent(typeof (GUITexture));
        ((AndroidLoader) splash.AddComponent(typeof (AndroidLoader))).sceneName = "load";
    }

    private static void Load()
    {
        new GameObject("load").AddComponent(typeof (load));
    }

    private static void Game()
    {
        GameObject gui = new GameObject("GUI");
        BattleSheepGUIClass menus = (BattleSheepGUIClass) gui.AddComponent(typeof (BattleSheepGUIClass));
        // Each public field of BattleSheepGUIClass is filled according to its type; a Texture[]
        // field named x gets three placeholders named x0, x1 and x2.
        foreach (FieldInfo field in typeof (BattleSheepGUIClass).GetFields())
        {
            if (field.FieldType == typeof (Texture)) field.SetValue(menus, Placeholder(field.Name));
            if (field.FieldType == typeof (Texture[]))
                field.SetValue(menus, new Texture[] {Placeholder(field.Name + 0), Placeholder(field.Name + 1), Placeholder(field.Name + 2)});
            if (field.FieldType == typeof (Font)) field.SetValue(menus, new Font {name = field.Name});
            if (field.FieldType == typeof (Material)) field.SetValue(menus, new Material {name = field.Name});
        }
        gui.AddComponent(typeof (AudioSource));
        gui.AddComponent(typeof (Console));
        Textures textures = (Textures) new GameObject("Textures").AddComponent(typeof (Textures));
        // Entry i is the placeholder named after the i-th TEXTURE_TYPE name, which Textures.Get
        // reaches through (int) type as long as the members count up from zero.
        textures.textures = Array.ConvertAll(Enum.GetNames(typeof (TEXTURE_TYPE)), Placeholder);
        GameObject logic = new GameObject("GameLogic");
        ((GameLogic) logic.AddComponent(typeof (GameLogic))).url = "https://example.com/battle-sheep";
        // GameLogic.SetVolumes sets this source's volume as the music volume through _this.audio;
        // without this component, audio is null.
        logic.AddComponent(typeof (AudioSource));
    }

    /// <summary>
    /// Each placeholder is 64 by 64 and named after its field or enum name, so Engine.Show lists it
    /// by that name.
    /// </summary>
    private static Texture Placeholder(string name)
    {
        return new Texture2D(64, 64) {name = name};
    }
}
