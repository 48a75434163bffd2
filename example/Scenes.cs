using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The engine's part in place of the scene files: builds each scene that the scripts load by name
// and sets the scripts' fields as the scene would. Objects are named after the fields they fill.
public static class Scenes
{
    // The title's start button calls DisplayMenuPage on this GameManager, which lies on an
    // inactive object: it is only the button's target.
    public static GameManager startTarget;

    public static void Register()
    {
        SceneManager.builders["TitleScene"] = Title;
        SceneManager.builders["MenuScene"] = Menu;
        SceneManager.builders["GameScene"] = Game;
    }

    public static GameObject Make(string name, bool active = true, GameObject parent = null, params Type[] components)
    {
        var made = new GameObject(name, components);
        made.transform.SetParent(parent?.transform);
        made.SetActive(active);
        return made;
    }

    static void Title()
    {
        Make("bgm", true, null, typeof(AudioSource)).AddComponent<BGMManeger>().bgmClip = new AudioClip("bgm");
        var sound = Make("sound").AddComponent<AudioSourceChanged>();
        sound.soundButton = Make("soundButton", false);
        sound.soundButton2 = Make("soundButton2", false);
        Make("adMob").AddComponent<AdMob>();
        Make("startButton");
        startTarget = Make("startTarget", false).AddComponent<GameManager>();
    }

    static void Menu()
    {
        var menu = Make("menuActive").AddComponent<MenuActive>();
        var sub = Make("subButton").AddComponent<SubButtonController>();
        for (int stage = 1; stage <= 20; stage++)
        {
            Make($"Stage{stage:00}").AddComponent<BaseButtonController>().button = sub;
            if (stage > 1)
            {
                typeof(MenuActive).GetField($"buttonNon{stage:00}").SetValue(menu, Make($"buttonNon{stage:00}"));
            }
        }
        Make("menuManager").AddComponent<MenuManager>();
    }

    static void Game()
    {
        var manager = Make("gameManager").AddComponent<GameManager>();
        manager.panelWalls = Make("panelWalls");
        manager.buttonmenu = Make("buttonmenu");
        manager.buttonnext = Make("buttonnext", false);
        manager.buttonreturn = Make("buttonreturn", false);
        manager.buttonmessage = Make("buttonmessage", false);
        manager.messageText = Make("messageText", true, manager.buttonmessage).AddComponent<Text>();
        manager.stageText = Make("stageText").AddComponent<Text>();
        for (int stage = 1; stage <= 20; stage++)
        {
            foreach (string side in new[] { "", "b" })
            {
                string name = $"stage{stage:00}{side}";
                typeof(GameManager).GetField(name).SetValue(manager, Make(name, false, manager.panelWalls));
            }
        }
        var dialog = Make("messageDialog", true, null, typeof(AudioSource)).AddComponent<MessageDialog>();
        dialog.imageclear = Make("imageclear", false);
        dialog.stageText = Make("clearStageText", true, dialog.imageclear).AddComponent<Text>();
        dialog.coroutineTime = 1f;
        Make("changeText").AddComponent<ChangeText>().hintObjectText = Make("hintText").AddComponent<Text>();
    }
}
