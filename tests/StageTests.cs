/*
 * Checks the game scene for stages, clears, feeding, the big food, game overs and the jump. The
 * static SubButtonController.stageNo picks the stage before a load; clears raise it and save
 * ClearNo and stageLevel in PlayerPrefs. Scripts get short coroutine times, and Engine.Run steps
 * across them so each check falls after a known delay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

public class StageTests
{
    [Fact]
    public void StageShowsItsWallsAndMessageAndTurns()
    {
        NewScene();
        SubButtonController.stageNo = 3;
        SceneManager.LoadScene("GameScene");
        Frame();
        var manager = Find<GameManager>("gameManager");

        // Stage 3 shows both its wall images, its message and the next button, and no other
        // stage's walls.
        Expect("+stage03 +stage03b -stage01 +buttonmessage +buttonnext -buttonreturn");
        Assert.Equal("シャンプーはどこ？", Find<Text>("messageText").text);
        Assert.Equal("stage3", Find<Text>("stageText").text);
        Engine.Run(1.5f);
        Expect("-buttonmessage");
        manager.PushButtonNext();
        Expect("-buttonnext +buttonreturn");
        // Next slides the walls 1000 to the left; Return brings them back to 0.
        Assert.Equal(-1000f, manager.panelWalls.transform.localPosition.x);
        manager.PushButtonReturn();
        Expect("+buttonnext -buttonreturn");
        Assert.Equal(0f, manager.panelWalls.transform.localPosition.x);

        SubButtonController.stageNo = 4;
        // With stageNo at 4, DisplayGameNext reloads the scene with stage 4's walls.
        manager.DisplayGameNext(Find<MessageDialog>("messageDialog").imageclear);
        Frame();
        Expect("+stage04 +stage04b -stage03");
        Assert.Equal("stage4", Find<Text>("stageText").text);
        // The reload replaced the manager, so a new one is found; StageReturn takes stageNo from 4
        // back to 3.
        Find<GameManager>("gameManager").StageReturn();
        Assert.Equal(3, SubButtonController.stageNo);
    }

    [Fact]
    public void SomeStagesHaveNoNextOrMenuButton()
    {
        // Stage 7 has a menu button but no next button, and stage 18 the reverse.
        foreach ((int stage, string buttons, string message) in new[] { (7, "-buttonnext +buttonmenu", "私はどこ？"), (18, "+buttonnext -buttonmenu", "エサはどこ？") })
        {
            NewScene();
            SubButtonController.stageNo = stage;
            SceneManager.LoadScene("GameScene");
            Frame();
            Expect(buttons);
            Assert.Equal(message, Find<Text>("messageText").text);
        }
    }

    [Fact]
    public void ClearUnlocksTheNextStageAndRaisesTheLevel()
    {
        NewScene();
        SubButtonController.stageNo = 1;
        SceneManager.LoadScene("GameScene");
        Frame();
        // The level is set after the load, so the clear raises it from 4 to 5 and saves that.
        GameManager.stageLevel = 4;
        var dialog = Find<MessageDialog>("messageDialog");

        dialog.PushButtonClearSimple();
        Engine.Run(1f);
        Expect("+imageclear");
        Assert.Equal("stage1", Find<Text>("clearStageText").text);
        Assert.Equal(2, SubButtonController.stageNo);
        // Clearing stage 1 moves stageNo to 2 and saves ClearNo 2.
        Assert.Equal(2, PlayerPrefs.GetInt("ClearNo", 1));
        Assert.Equal(5, PlayerPrefs.GetInt("stageLevel", 1));

        Find<GameManager>("gameManager").DisplayGameNext(dialog.imageclear);
        Frame();
        Expect("+stage02 -stage01");
        Assert.Equal(5, GameManager.stageLevel);
        SceneManager.LoadScene("MenuScene");
        Frame();
        // In the menu stage 2 is now open while stage 3 stays covered.
        Expect("-buttonNon02 +buttonNon03");
    }

    /// <summary>
    /// Each row names the clear method called through reflection, then what changes at once and
    /// what changes after one second.
    /// </summary>
    [Theory]
    [InlineData("PushButtonClear", "-foodobject -nextButton -returnButton +videofood", "+imageclear -videofood +dogBack")]
    [InlineData("PushButtonClearReview", "-foodobject -nextButton -returnButton +videofood", "+imageclear -videofood +reviewDialog")]
    [InlineData("PushButtonClear2", "-foodobject -dogBack -nextButton -returnButton +videofood -ableMessage", "+imageclear -videofood")]
    public void FeedingClearsPlayTheVideoThenTheClear(string button, string atOnce, string later)
    {
        NewScene();
        SubButtonController.stageNo = 2;
        // ClearNo 5 is above stage 2, so the clear leaves it at 5 rather than lowering it.
        PlayerPrefs.SetInt("ClearNo", 5);
        var dialog = Fill(Add<MessageDialog>(), "imageclear videofood reviewDialog foodobject foodobjectNon");
        dialog.coroutineTime = 1f;
        Frame();

        // Feeding swaps the first food pair for the second.
        dialog.PushButtonFood();
        Expect("-foodobject0 -foodobject0Non +foodobject +foodobjectNon");
        typeof(MessageDialog).GetMethod(button).Invoke(dialog, null);
        Expect(atOnce);
        Assert.Equal("dogClip", Clips(dialog));
        Engine.Run(1f);
        Expect(later);
        // The clips are one-shots, listed in the order played: the dog clip at once, the clear
        // clip after one second.
        Assert.Equal("dogClip clearClip", Clips(dialog));
        // The text names the cleared stage, 2, while stageNo has moved on to 3.
        Assert.Equal("stage2", dialog.stageText.text);
        Assert.Equal(3, SubButtonController.stageNo);
        Assert.Equal(5, PlayerPrefs.GetInt("ClearNo", 1));
        // Only PushButtonClear2 saves the level, and then the raised one.
        Assert.Equal(GameManager.stageLevel, PlayerPrefs.GetInt("stageLevel", GameManager.stageLevel));
    }

    [Fact]
    public void DogReachingTheGoalClears()
    {
        NewScene();
        SubButtonController.stageNo = 15;
        // The level is 3 before the touch, so the saved level of 4 shows the clear raised it.
        GameManager.stageLevel = 3;
        var goal = Add<Collider2D>("goal");
        var clear = Fill(goal.gameObject.AddComponent<CollisionClearScript>(), "videofood imageclear");
        clear.coroutineTime = 1f;
        clear.dog.AddComponent<Collider2D>();
        // The dog starts at y 3 and moves onto the goal in the second frame, so the contact begins
        // then.
        clear.dog.transform.position = new Vector3(0, 3, 0);
        Frame();

        clear.dog.transform.position = Vector3.zero;
        Frame();
        Expect("-dog -food -floors +videofood -imageclear");
        Assert.Equal(4, PlayerPrefs.GetInt("stageLevel", 1));
        Engine.Run(1f);
        Expect("+imageclear");
        Assert.Equal("stage15", clear.stageText.text);
    }

    [Fact]
    public void BigFoodFallsThenTheStageClears()
    {
        NewScene();
        SubButtonController.stageNo = 18;
        var food = Fill(Add<FoodInvokeScript>(), "FoodBig1 FoodBig2 FoodBig3 FoodGenerator imageclear");
        Frame();

        food.PushBigFood();
        Expect("-nextButton -returnButton +FoodGenerator -FoodBig3");
        // Each two seconds the next big food image is shown and the previous one hidden; after
        // eight seconds the generator is hidden and the clear shown.
        Engine.Run(2f);
        Expect("+FoodBig3 -FoodBig2");
        Engine.Run(2f);
        Expect("+FoodBig2 -FoodBig1");
        Engine.Run(2f);
        Expect("+FoodBig1 -imageclear");
        Engine.Run(2f);
        Expect("-FoodGenerator +imageclear");
        Assert.Equal("stage18", food.stageText.text);
    }

    /// <summary>
    /// Each row names the game-over method, what changes at once, after one second and after two,
    /// and the clips played in order; GameOverAction2 plays none and shows the message text.
    /// </summary>
    [Theory]
    [InlineData("GameOverAction", "+nonObject", "-nonObject +videoObject -imageOverBase", "+imageOverBase", "seBuruClip gameOverClip")]
    [InlineData("GameOverAction2", "", "-imageOverBase +messageText", "+imageOverBase -messageText", "")]
    [InlineData("GameOverAction3", "-nonObject +nonObject2 -videoObject", "-nonObject2 +videoObject -imageOverBase", "+imageOverBase", "seBuruClip gameOverClip")]
    [InlineData("GameOverAction4", "-nonObject +activeObject +nonObject2", "-nonObject2 +videoObject -imageOverBase", "+imageOverBase", "seBuruClip gameOverClip")]
    public void GameOverActionsEndOnTheGameOverScreen(string action, string atOnce, string afterFirst, string afterSecond, string clips)
    {
        NewScene();
        SubButtonController.stageNo = 4;
        var over = Fill(Add<GameOverScript>(), "videoObject activeObject imageOverBase");
        // The checks fall at 1 and 2 seconds of engine time.
        over.coroutineTime1 = 1f;
        over.coroutineTime2 = 2f;
        Frame();

        typeof(GameOverScript).GetMethod(action).Invoke(over, null);
        Expect(atOnce);
        Engine.Run(1f);
        Expect(afterFirst);
        Engine.Run(1f);
        Expect(afterSecond);
        Assert.Equal("stage4", over.stageText.text);
        Assert.Equal(clips, Clips(over));
    }

    [Fact]
    public void GameOverSetEndsTheStageAfterItsTime()
    {
        NewScene();
        SubButtonController.stageNo = 5;
        var set = Fill(Add<GameOverSetScript>(), "imageOverBase non1Object non2Object");
        set.coroutineTime = 1f;
        Frame();

        // At start the game-over image is hidden; after the one-second coroutine it is shown,
        // activeObject hidden, and the game-over clip played.
        Expect("-imageOverBase +activeObject");
        Engine.Run(1f);
        Expect("+imageOverBase -activeObject +non1Object +non2Object");
        Assert.Equal("stage5", set.stageText.text);
        Assert.Equal("gameOverClip", Clips(set));
    }

    [Fact]
    public void LowJumpEndsInGameOverAndHighJumpInAClear()
    {
        // Each jump gets a new scene at stage 15 with ClearNo 15.
        JumpScript Jump()
        {
            NewScene();
            SubButtonController.stageNo = 15;
            PlayerPrefs.SetInt("ClearNo", 15);
            var jumpScript = Fill(Add<JumpScript>("jump"), "dogNaki ImageOverBase dogJumpOk ImageClearBase");
            Frame();
            return jumpScript;
        }

        JumpScript low = Jump();
        low.JumpDog();
        // A low jump lifts the dog to y 1; after 0.2 seconds the crying dog replaces it at the
        // same place, and the game over follows at 2 seconds.
        Assert.Equal(1f, low.dog.transform.position.y);
        Engine.Run(0.2f);
        Expect("-dog +dogNaki");
        Assert.Equal(low.dog.transform.position, low.dogNaki.transform.position);
        Engine.Run(1.8f);
        Expect("+ImageOverBase -ImageClearBase");
        Assert.Equal("stage15", low.stageOverText.text);

        JumpScript high = Jump();
        // The toggle before the jump makes it high: y 3, then the success image at 0.5 seconds and
        // the clear at 2.5, which moves stageNo and ClearNo to 16.
        Add<ChangeToggleScript>("toggle").ChangeToggle();
        high.JumpDog();
        Assert.Equal(3f, high.dog.transform.position.y);
        Engine.Run(0.5f);
        Expect("-dog +dogJumpOk");
        Engine.Run(2f);
        Expect("+ImageClearBase -ImageOverBase");
        Assert.Equal("stage15", high.stageText.text);
        Assert.Equal(16, SubButtonController.stageNo);
        Assert.Equal(16, PlayerPrefs.GetInt("ClearNo", 1));
    }
}
