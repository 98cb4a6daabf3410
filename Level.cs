// The start: builds the level that Unity's scene would hold and plays it frame by frame from typed keys.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Level
{
    public static TimeManager Build()
    {
        // Build can run many times in one process, as each test does, so the static registry is
        // emptied first; otherwise the last level's objects would keep getting frames.
        GameObject.all.Clear();
        TimeManager time = new GameObject("Timer").AddComponent<TimeManager>();
        time.txtTime = new Text();
        // The enemy starts midway between its two points, which sit at x -4 and 4 on its row y -4.
        IAEnemy enemy = Make("Enemy", 0, -4).AddComponent<IAEnemy>();
        enemy.direction = 1;
        enemy._Manager = time;
        enemy.pointA = Make("PointA", -4, -4);
        enemy.pointB = Make("PointB", 4, -4);
        Key key = Make("Key", -4, 0).AddComponent<Key>();
        key.gate = new GameObject("Gate");
        Make("Goal", 0, 4).AddComponent<Goal>().manager = new GameObject("Scenes").AddComponent<SceneManagers>();
        time.Reseteables.AddRange(new Entity[] { Rat("Rat1", -2, 1), Rat("Rat2", 4, -1), enemy, key });
        return time;
    }

    static GameObject Make(string name, float x, float y)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        // Each object made here gets a collider, so the Engine's touch checks see it; Timer, Gate
        // and Scenes have none.
        o.AddComponent<Collider2D>();
        return o;
    }

    /// <summary>
    /// The third number is the hero's direction, not a y: each rat sits on row 0, is tagged "Hero"
    /// and gets an AudioSource. For example, Rat("Rat2", 4, -1) is at (4, 0) with direction -1.
    /// </summary>
    static Hero Rat(string name, float x, int direction)
    {
        GameObject o = Make(name, x, 0);
        o.tag = "Hero";
        o.AddComponent<AudioSource>();
        Hero hero = o.AddComponent<Hero>();
        hero.direction = direction;
        return hero;
    }

    static void Main()
    {
        TimeManager time = Build();
        string line;
        // Input ends either at the end of the stream or once a scene has been loaded.
        while (SceneManager.loaded == null && (line = Console.ReadLine()) != null)
        {
            // A line is a frame count followed by held key names. "70 W" runs 70 frames with W
            // held, and a blank line runs none but still prints. A name that is not a KeyCode
            // throws in Enum.Parse, and a first word that is not a number throws in int.Parse.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            Input.held = words.Skip(1).Select(Enum.Parse<KeyCode>).ToHashSet();
            for (int i = words.Length > 0 ? int.Parse(words[0]) : 0; i > 0; i--)
                Engine.Frame();
            // Each line shows the timer text, then every object's name with its position, or
            // "inactive".
            Console.WriteLine(time.txtTime.text + string.Concat(GameObject.all.Select(o => " | " + o.name + " " + (o.activeSelf ? o.transform.position : "inactive"))));
        }
    }
}
