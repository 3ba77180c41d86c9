using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests : IDisposable
{
    readonly string save = Path.Combine(Path.GetTempPath(), "tower-test-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter output = new StringWriter();
    readonly Host host;

    public GameTests()
    {
        host = new Host(Path.Combine(Host.FindRoot(), "src", "Data"), save, output);
    }

    public void Dispose() { Directory.Delete(save, true); }

    static T Game<T>() where T : Component { return GameObject.Find("Main").GetComponent<T>(); }

    [Fact]
    public void StartRunsTheSplashThenTheMainMenuInAttractMode()
    {
        host.Run("frames 300");
        Assert.Null(GameObject.Find("Splash"));
        Assert.Equal(-1, PlayerPrefs.GetInt("LoadSavegame"));
        Assert.True(Game<mainScript>().DEMOMODE);
        Assert.True(GameObject.Find("UI_MAINMENU").GetComponent<mainMenuScript>().menus[1].activeSelf);
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Object"));
        Assert.Empty(Engine.exceptions);
    }
}
