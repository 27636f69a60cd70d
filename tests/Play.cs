using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine stand-in's state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the program afresh, with saves of its own.</summary>
public abstract class Play : IDisposable
{
    readonly string saves = Path.Combine(Path.GetTempPath(), "zombi-test-" + Guid.NewGuid() + ".txt");

    protected Play()
    {
        Engine.Reset();
        PlayerPrefs.FilePath = saves;
        UnityEngine.Random.InitState(7);
    }

    public void Dispose()
    {
        File.Delete(saves);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>Starts the program at the Menu scene, as the host does.</summary>
    protected static void Menu() => Host.Start();

    /// <summary>Starts the program and presses the start button of the menu.</summary>
    protected static void Game()
    {
        Host.Start();
        Host.Do("MenuAtes.Ates");
    }

    protected static void Run(double seconds) => Engine.Run(seconds);
    protected static T Find<T>() where T : Component => Engine.Objects.SelectMany(o => o.GetComponents<T>()).First();
    protected static T[] All<T>() where T : Component => Engine.Objects.SelectMany(o => o.GetComponents<T>()).ToArray();
    protected static GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);
    protected static string Text(string name) => Obj(name).GetComponent<Text>().text;
    protected static bool On(string name) => Obj(name).activeSelf;
    protected static GameObject Player => GameObject.FindGameObjectWithTag("Player");

    /// <summary>Reads the saves back from the file, as the next start of the program would.</summary>
    protected static int SavedInt(string key)
    {
        PlayerPrefs.FilePath = PlayerPrefs.FilePath;
        return PlayerPrefs.GetInt(key);
    }

    /// <summary>Puts a copy of the game scene's enemy prefab (0 zombie, 1 exploding, 2 ranged, 3 tank) at a place.</summary>
    protected static EnemyHealth Enemy(int kind, float x, float z)
    {
        var spawn = Find<Spawn>();
        var prefab = kind < 3 ? spawn.enemies[kind] : spawn.tank;
        var rotation = Quaternion.LookRotation(new Vector3(-x, 0f, -z));
        return UnityEngine.Object.Instantiate(prefab, new Vector3(x, 0f, z), rotation).GetComponent<EnemyHealth>();
    }

    /// <summary>Holds the aim stick toward a screen direction (1, 0 is right, 0, 1 is up).</summary>
    protected static void Aim(float x, float y) => Find<FixedJoystick>().OnPointerDown(new UnityEngine.EventSystems.PointerEventData { position = new Vector2(1600f + 100f * x, 200f + 100f * y) });
}
