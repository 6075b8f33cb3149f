// Each test: a fresh scene "Start" from the example's builder, a seeded Random, its own PlayerPrefs file.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game : IDisposable
{
    /// <summary>
    /// Each Game instance gets its own prefs file, named with a fresh GUID in the temp folder, so
    /// one test's saved values never reach another's.
    /// </summary>
    readonly string prefs = Path.Combine(Path.GetTempPath(), "necromancer-" + Guid.NewGuid().ToString("N") + ".txt");

    protected Game()
    {
        // The variable is set in the constructor, before any Start, so every scene the test opens
        // uses this instance's file.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
    }

    // 저장된 값으로 새 씬을 연다 (프로그램 시작과 같다)
    protected void Start(params (string key, int value)[] saved)
    {
        // The order matters: reset, write the saved values, save, seed, then load. Calling Start
        // again keeps earlier values, because only Dispose deletes the file, which is how
        // SavedGame checks a reload.
        Engine.Reset();
        foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
        // Seeding 13 on every Start makes random choices repeat from run to run.
        UnityEngine.Random.InitState(13);
        GameScene.Register();
        Engine.LoadScene(GameScene.Name);
        // One second of game time runs after loading, so the scene has started before the test
        // acts.
        Engine.Run(1f);
    }

    protected static void Wait(float seconds) { Engine.Run(seconds); }
    protected static void Click(string name) { Host.Click(name); }
    protected static void Click(string type, int index, string field) { Host.Click(type, index, field); }
    protected static void Tap(float x, float y) { Host.Tap(x, y); }
    /// <summary>
    /// Components are found by type name and index, so Find&lt;SkillData&gt;(2) is the third
    /// SkillData.
    /// </summary>
    protected static T Find<T>(int index = 0) where T : Component { return (T)Host.Find(typeof(T).Name, index); }
    protected static GameObject[] Tagged(string tag) { return GameObject.FindGameObjectsWithTag(tag); }
    /// <summary>
    /// Player is looked up again on every access rather than stored.
    /// </summary>
    protected static GameObject Player { get { return GameObject.FindWithTag("Player"); } }

    protected static string Info
    {
        // Info gives null while the info screen is hidden, so an Equal check fails unless a
        // message is on show.
        get { return CostManager.instance.infoScreen.activeSelf ? CostManager.instance.infoScreenText.text : null; }
    }

    // 포탈을 터치해 스테이지 화면을 열고 그 스테이지로 간다
    protected static void Travel(int stage)
    {
        // The first Portal is tapped to open the stage screen, and 3 seconds are then run for the
        // stage to load.
        Vector3 portal = Tagged("Portal")[0].transform.position;
        Tap(portal.x, portal.y);
        Click("StageData", stage, "thisButton");
        Wait(3f);
    }

    public void Dispose()
    {
        // The engine is reset before the file is deleted.
        Engine.Reset();
        File.Delete(prefs);
    }
}
