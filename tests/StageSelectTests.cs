/*
 * Checks moving between the title, menu and game scenes, stage buttons, unlocking by the saved
 * ClearNo and resetting it. The stage number is static and is set by buttons or by the test, and
 * unlocking reads ClearNo from PlayerPrefs. The assembly-wide attribute turns off parallel runs
 * for all test classes, which share static fields, PlayerPrefs and the loaded scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StageSelectTests
{
    [Fact]
    public void ButtonsMoveBetweenScenes()
    {
        NewScene();
        SceneManager.LoadScene("GameScene");
        GameObject game = GameObject.Find("gameManager");

        // Reloading keeps the scene name but replaces its objects, so the old gameManager converts
        // to false and a new one is found.
        game.GetComponent<GameManager>().DisplayGameReload();
        Assert.Equal("GameScene", SceneManager.GetActiveScene().name);
        Assert.False(game);
        Find<GameManager>("gameManager").DisplayGameTop();
        Assert.Equal("TitleScene", SceneManager.GetActiveScene().name);
        Scenes.startTarget.DisplayMenuPage();
        Assert.Equal("MenuScene", SceneManager.GetActiveScene().name);
        Find<MenuManager>("menuManager").PushReturnButton();
        Assert.Equal("TitleScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void StageButtonStartsItsStage()
    {
        NewScene();
        SceneManager.LoadScene("MenuScene");

        // The Stage03 button sets stageNo to 3 and loads the game scene, where stage 3's walls and
        // message show.
        GameObject.Find("Stage03").GetComponent<BaseButtonController>().OnClick();
        Frame();

        Assert.Equal(3, SubButtonController.stageNo);
        Assert.Equal("GameScene", SceneManager.GetActiveScene().name);
        Expect("+stage03 +stage03b +buttonmessage");
        Assert.Equal("シャンプーはどこ？", Find<Text>("messageText").text);
    }

    [Fact]
    public void MenuUnlocksUpToTheSavedClearNoAndNoFurther()
    {
        NewScene();
        PlayerPrefs.SetInt("ClearNo", 4);
        SceneManager.LoadScene("MenuScene");
        Frame();
        // ClearNo 4 unlocks stages 2 to 4; stage 5's cover is still shown.
        Expect("-buttonNon02 -buttonNon03 -buttonNon04 +buttonNon05");

        // A ClearNo of 30 unlocks as far as stage 20.
        PlayerPrefs.SetInt("ClearNo", 30);
        SceneManager.LoadScene("MenuScene");
        Frame();
        Expect("-buttonNon02 -buttonNon20");
    }

    [Fact]
    public void ButtonsWithoutAStageStartNothing()
    {
        NewScene();
        SceneManager.LoadScene("MenuScene");
        // stageNo is set to 5 so that an unchanged value shows no button set it.
        SubButtonController.stageNo = 5;

        var unset = Add<BaseButtonController>("unset");
        // A controller whose button field is unset throws this message.
        Assert.Equal("Button instance is null", Assert.Throws<Exception>(() => unset.OnClick()).Message);
        var back = Add<BaseButtonController>("Back");
        // Even with Stage01's button, the object named Back neither loads the game scene nor
        // changes the stage.
        back.button = Find<BaseButtonController>("Stage01").button;
        back.OnClick();

        Assert.Equal("MenuScene", SceneManager.GetActiveScene().name);
        Assert.Equal(5, SubButtonController.stageNo);
    }

    [Fact]
    public void ResetForgetsTheUnlockedStages()
    {
        NewScene();
        PlayerPrefs.SetInt("ClearNo", 5);

        // The reset forgets ClearNo 5, so stage 2 is covered again.
        Add<CleraPref>().PushClearPref();
        SceneManager.LoadScene("MenuScene");
        Frame();

        Expect("+buttonNon02");
    }
}
