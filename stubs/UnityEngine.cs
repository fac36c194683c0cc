// Plain stand-in for the Unity engine: only what the scripts call, with no scenes, rendering or frame loop.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine;

public class MonoBehaviour
{
    public static void print(object message)
    {
        Debug.Log(message);
    }

    public void Invoke(string methodName, float time)
    {
        // Calls back on a thread-pool thread, not on Unity's main thread.
        Task.Delay((int)(time * 1000)).ContinueWith(_ => SendMessage(methodName));
    }

    public void SendMessage(string methodName)
    {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
    }
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

public static class PlayerPrefs
{
    /// <summary>
    /// Kept in memory only; Unity saves these to disk.
    /// </summary>
    static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

    public static int GetInt(string key, int defaultValue)
    {
        return ints.GetValueOrDefault(key, defaultValue);
    }

    public static void SetInt(string key, int value)
    {
        ints[key] = value;
    }
}

public static class Application
{
    public static int loadedLevel;
    public static string loadedLevelName = "";

    public static void LoadLevel(int index)
    {
        loadedLevel = index;
    }
}

public class TextMesh
{
    public string text;
}
