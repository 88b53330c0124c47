// The Unity player's part: it makes the menu scene's objects, calls Start once and Update every
// frame, and turns each line typed on standard input into a button click.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The loop visits public fields only. Each GameObject field gets a new object named after that
/// field, so Frame can print these names. After that, the private Start runs, as the player would
/// run it.
/// </summary>
public class Program
{
    public static menuscript Load()
    {
        menuscript menu = new menuscript();
        foreach (FieldInfo field in typeof(menuscript).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(menu, new GameObject(field.Name));
            }
        }
        // aud1 is an AudioSource and not a GameObject, so the loop skips it and it is set here
        // before Start.
        menu.aud1 = new AudioSource();
        typeof(menuscript).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, null);
        return menu;
    }

    public static void Frame(menuscript menu)
    {
        typeof(menuscript).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, null);
        List<string> shown = new List<string>();
        foreach (FieldInfo field in typeof(menuscript).GetFields())
        {
            // The `as` cast gives null for fields that are not GameObjects, so only GameObject
            // fields that are still active get listed. An example report is "shown: hud quitpanel
            // soundbtn | paused: False | level: 13".
            GameObject item = field.GetValue(menu) as GameObject;
            if (item != null && item.activeSelf)
            {
                shown.Add(item.name);
            }
        }
        Console.WriteLine("shown: " + string.Join(" ", shown) + " | paused: " + AudioListener.pause + " | level: " + menuscript.levelnum1);
    }

    public static void Main(string[] args)
    {
        bool quit = false;
        // In the stub, Application.Quit raises this event, so the yes button ends the read loop
        // after its frame. End of input also ends the loop.
        Application.quitting += () => quit = true;
        // The flag is set before Load so that Start already sees it.
        if (Array.IndexOf(args, "showlevel") >= 0)
        {
            menuscript.showlevel = true;
        }
        menuscript menu = Load();
        Frame(menu);
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ');
            // The first word must name a public instance method that menuscript itself declares,
            // so inherited methods such as ToString do not count.
            MethodInfo button = typeof(menuscript).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            bool numbered = button != null && button.GetParameters().Length == 1;
            int number = 0;
            // A one-parameter button needs a whole number as its second word. For example,
            // "levels2 5" calls levels2(5), while "levels2", "levels2 x" and "fly" only print the
            // "no button" line.
            if (button == null || (numbered && (words.Length < 2 || !int.TryParse(words[1], out number))))
            {
                Console.WriteLine("no button: " + line);
                continue;
            }
            button.Invoke(menu, numbered ? new object[] { number } : null);
            Frame(menu);
        }
    }
}
