// Starts Battle Sheep on the engine stand-in: loads the splash scene and runs frames as it reads commands from
// standard input: "click X Y" (pixels from the bottom left), "key escape", "wait S" (seconds), "show".
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Application.LoadLevel("splash");
        string line;
        while (!Engine.quit && (line = System.Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "click") Engine.Click(float.Parse(words[1]), float.Parse(words[2]));
            else if (words[0] == "key" && words[1] == "escape") Engine.Key(KeyCode.Escape);
            else if (words[0] == "wait") Engine.Run(float.Parse(words[1]));
            else if (words[0] == "show") System.Console.Write(Engine.Show());
            else System.Console.WriteLine("unknown command: " + line);
        }
    }
}
