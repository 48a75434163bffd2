using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The start: plays the engine's part on the stand-in. It builds the scenes, presses what a player
// would press, lets time pass, and prints what the player would see after each step.
public static class Program
{
    static readonly string[] shown = Enumerable.Range(1, 20).SelectMany(n => new[] { $"stage{n:00}", $"stage{n:00}b" })
        .Concat(new[] { "buttonmenu", "buttonnext", "buttonreturn", "buttonmessage", "imageclear", "soundButton", "soundButton2" }).ToArray();

    public static void Main()
    {
        Scenes.Register();

        SceneManager.LoadScene("TitleScene");
        Engine.Run(0.02f);
        Show("Title");

        Scenes.startTarget.DisplayMenuPage();
        Engine.Run(0.02f);
        Show("Press start");

        GameObject.Find("Stage01").GetComponent<BaseButtonController>().OnClick();
        Engine.Run(0.02f);
        Show("Press stage 1");

        Engine.Run(2f);
        Show("2 s later");

        var manager = GameObject.Find("gameManager").GetComponent<GameManager>();
        manager.PushButtonNext();
        Show("Press next");

        manager.PushButtonReturn();
        Show("Press return");

        var dialog = GameObject.Find("messageDialog").GetComponent<MessageDialog>();
        dialog.PushButtonClearSimple();
        Engine.Run(dialog.coroutineTime);
        Show("Clear");

        manager.DisplayGameNext(dialog.imageclear);
        Engine.Run(0.02f);
        Show("Next stage");

        GameObject.Find("gameManager").GetComponent<GameManager>().DisplayMenuPage();
        Engine.Run(0.02f);
        Show("Back to the menu");

        // As the engine saves on quit.
        PlayerPrefs.Save();
        Console.WriteLine("Progress saved to PlayerPrefs.txt");
    }

    static void Show(string step)
    {
        Console.WriteLine($"== {step}: {SceneManager.GetActiveScene().name}");
        Console.WriteLine("   shown: " + string.Join(" ", shown.Where(name => GameObject.Find(name))));
        foreach (string name in new[] { "messageText", "stageText", "hintText", "clearStageText" })
        {
            GameObject text = GameObject.Find(name);
            if (text)
            {
                Console.WriteLine($"   {name}: {text.GetComponent<Text>().text}");
            }
        }
        if (GameObject.Find("menuActive"))
        {
            var unlocked = Enumerable.Range(1, 20).Where(n => n == 1 || !GameObject.Find($"buttonNon{n:00}"));
            Console.WriteLine("   unlocked stages: " + string.Join(" ", unlocked));
        }
        GameObject walls = GameObject.Find("panelWalls");
        if (walls)
        {
            Console.WriteLine("   walls panel at: " + walls.transform.localPosition);
        }
    }
}
