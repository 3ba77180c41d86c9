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

    [Fact]
    public void SplashLoadsTheMainMenuScene()
    {
        host.Frames(200);
        Assert.NotNull(GameObject.Find("Main"));
        Assert.Null(GameObject.Find("Splash"));
        Assert.Equal(-1, PlayerPrefs.GetInt("LoadSavegame"));
    }
}
