/*
 * Tests that drive a new game through host commands and check its weather and its day and night.
 * The rain test checks that rain is shown at the start with its objects and icons, and that these
 * switch over when the rain ends. The night test moves the clock near eleven, then checks stars,
 * lights and guiObjects[167] as night falls and again as it lifts at six. Both tests wait with
 * RunUntil for the change and then give a few hundred frames for the scene to follow.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public partial class GameTests
{
    [Fact]
    public void RainComesAtTheStartAndGoesWithItsTimer()
    {
        NewGame();
        weatherScript weather = Game<weatherScript>();
        GameObject[] icons = Game<menuScript>().guiObjects;
        Assert.True(weather.IsRain()); // the first sunshine lasts one second (weatherScript.sunshineTimer)
        Assert.True(weather.prefabsRain[0].activeSelf && weather.drops.activeSelf);
        Assert.True(icons[166].activeSelf && !icons[165].activeSelf);
        // Speed 3 is set before waiting, so both the frame budget and the timer range below scale
        // by 3.
        host.Run("click SetSpeedToggle 3");
        // Budget: 60 * 3 * 60 / 10 + 60 = 1140 frames.
        Assert.True(RunUntil(() => !weather.IsRain(), 60 * 3 * 60 / 10 + 60)); // at most 60 * timeMultiplikator game seconds
        // Lets the frames after the change pass before the rain objects and icons are checked.
        host.Run("frames 60");
        Assert.False(weather.prefabsRain[0].activeSelf || weather.drops.activeSelf);
        Assert.True(icons[165].activeSelf && !icons[166].activeSelf);
        // The range is 150 to 360.
        Assert.InRange(weather.sunshineTimer, 60f * 3 - 30f, 120f * 3); // less the seconds run since it was set
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void NightFallsAtElevenWithItsLightsAndStarsAndLiftsAtSix()
    {
        NewGame();
        mainScript main = Game<mainScript>();
        dayNightScript dayNight = Game<dayNightScript>();
        GameObject light = GameObject.FindWithTag("BackgroundLight");
        Renderer lamp = Object.FindObjectOfType<lightScript>().GetComponent<Renderer>(); // a light of the background's own (mapScript.FindStandaloneLights)
        // 22 * 60 + 50, ten minutes before the eleven o'clock in the test's name.
        main.uhrzeit = 22 * 60 + 50; // the clock running a day is tested above
        host.Run("click SetSpeedToggle 3");
        host.Run("frames 30");
        // Checks the lamp is still off before night, so that its switching on below is the night's
        // doing.
        Assert.False(lamp.enabled);
        Assert.True(RunUntil(() => main.IsNight(), 600));
        host.Run("frames 300");
        Assert.True(main.menuScript_.guiObjects[167].activeSelf);
        Assert.True(dayNight.starParticleSystem.activeSelf && dayNight.starAlpha > 0.9f);
        Assert.True(light.GetComponent<Renderer>().enabled); // lit within 4 seconds (highriseLightScript.SetLight)
        Assert.True(lamp.enabled);
        // Waits up to 3000 frames for night to lift, then checks the hour it lifted at.
        Assert.True(RunUntil(() => !main.IsNight(), 3000));
        Assert.Equal(6, main.GetTimeStundeInt());
        host.Run("frames 300");
        Assert.False(main.menuScript_.guiObjects[167].activeSelf);
        Assert.False(light.GetComponent<Renderer>().enabled);
        Assert.False(lamp.enabled);
        // Stars fade down to below 0.1 alpha and their particle system is switched off.
        Assert.True(dayNight.starAlpha < 0.1f && !dayNight.starParticleSystem.activeSelf);
        Assert.Empty(Engine.exceptions);
    }
}
