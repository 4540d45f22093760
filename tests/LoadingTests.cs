/*
 * Runs the loading screen and the logo screen in bare scenes built from a few named and tagged
 * objects, stepping 0.02 s frames, and checks the progress bar and which scene each one activates.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LoadingTests
{
    [Fact]
    public void LoadingFillsTheBarToFullAndActivatesMainScene()
    {
        Scene.Reset();
        Slider slider = Scene.Obj("Progress", tag: "Progress").AddComponent<Slider>();
        Text text = Scene.Obj("TxtProgress", tag: "TxtProgress").AddComponent<Text>();
        Scene.Obj("LoadingGameManager").AddComponent<LoadingGameManager>();

        // After three frames the bar is still below full and no scene has been activated.
        Scene.Run(0.06f, 0.02f);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Assert.True(slider.value < 1);

        Scene.Run(0.1f, 0.02f);
        Assert.Equal(1f, slider.value);
        Assert.Equal("100%", text.text);
        Assert.Equal("MainScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LogoAsksForMainScene()
    {
        Scene.Reset();
        Scene.Obj("LogoManager").AddComponent<LogoManager>();
        Scene.Run(0.12f, 0.02f);
        Assert.Equal("MainScene", SceneManager.GetActiveScene().name);
    }
}
