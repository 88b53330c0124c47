// Stand-in for the Unity engine: only the members that menuscript and the start (example/Program.cs)
// call. It draws nothing; scene loads, links and quitting are printed.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class AudioSource
    {
        public bool enabled = true;
    }

    public class AudioListener
    {
        public static bool pause;
    }

    /// <summary>
    /// Saved values, kept as key=value lines in playerprefs.txt in the working folder, read back at
    /// the first call of a run.
    /// </summary>
    public class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static Dictionary<string, int> Saved()
        {
            if (values == null)
            {
                values = new Dictionary<string, int>();
                if (File.Exists("playerprefs.txt"))
                {
                    foreach (string line in File.ReadAllLines("playerprefs.txt"))
                    {
                        string[] pair = line.Split('=');
                        values[pair[0]] = int.Parse(pair[1]);
                    }
                }
            }
            return values;
        }

        public static int GetInt(string key)
        {
            int value;
            Saved().TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            // Every call rewrites playerprefs.txt at once. Unity instead keeps changes in memory
            // until PlayerPrefs.Save is called or the application quits.
            Saved()[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines("playerprefs.txt", lines);
        }
    }

    public class Application
    {
        public static event Action quitting;

        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("quit");
            if (quitting != null)
            {
                quitting();
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        /// <summary>
        /// This stub only prints the index, while Unity's LoadScene replaces the open scene.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Console.WriteLine("load scene " + sceneBuildIndex);
        }
    }
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.Advertisements
{
}
