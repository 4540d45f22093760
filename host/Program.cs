// The start: does the engine's part for the first scene and no more. It builds the loading scene's
// three objects (LoadingGameManager, the Progress slider, the TxtProgress text), runs frames on the
// stand-in engine, prints the progress text as it changes and the scene that becomes active.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        var progress = new GameObject("Progress") { tag = "Progress" };
        Slider slider = progress.AddComponent<Slider>();
        var txt = new GameObject("TxtProgress") { tag = "TxtProgress" };
        Text text = txt.AddComponent<Text>();
        new GameObject("LoadingGameManager").AddComponent<LoadingGameManager>();

        string shown = null;
        for (int frame = 0; frame < 100 && SceneManager.GetActiveScene().name != "MainScene"; frame++)
        {
            Engine.Frame(1f / 60);
            if (text.text != shown && text.text != "")
            {
                shown = text.text;
                Console.WriteLine("Loading " + shown + " (slider " + slider.value + ")");
            }
        }
        Console.WriteLine("Active scene: " + SceneManager.GetActiveScene().name);
        Console.WriteLine("MainScene is an engine scene and is not part of this project; the run ends here.");
    }
}
