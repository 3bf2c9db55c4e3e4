using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in keeps static state: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a clean scene named "test" and empty prefs, and builds the objects itself.</summary>
public abstract class GameTest
{
    protected const float Dt = 1f / 60f;

    protected GameTest()
    {
        Engine.PrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt");
        File.Delete(Engine.PrefsPath);
        Engine.Boot("test");
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static void Frame() => Engine.Frame(Dt);

    protected static T Make<T>(string tag = "Untagged", float x = 0f, float y = 0f) where T : Component
    {
        var gameObject = new GameObject(typeof(T).Name) { tag = tag };
        gameObject.transform.position = new Vector3(x, y, 0f);
        return gameObject.AddComponent<T>();
    }

    /// <summary>A prefab with the given tag and components, outside the scene.</summary>
    protected static GameObject Prefab(string tag, params Type[] components)
    {
        var prefab = Engine.Prefab(tag);
        prefab.tag = tag;
        foreach (var type in components)
        {
            prefab.AddComponent(type);
        }
        return prefab;
    }

    protected static GameObject[] Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag);

    /// <summary>A tagged trigger at (x, y): it touches what stands there at the next fixed step.</summary>
    protected static GameObject Touch(string tag, float x = 0f, float y = 0f) => Make<BoxCollider2D>(tag, x, y).gameObject;

    protected static void Press(KeyCode key)
    {
        Input.PressKey(key);
        Frame();
        Input.ReleaseKey(key);
    }

    protected static void AssertNear(Vector3 expected, Vector3 actual, float tolerance = 0.05f)
    {
        Assert.True(Vector3.Distance(expected, actual) <= tolerance, $"expected {expected}, got {actual}");
    }
}
