/*
 * Checks scripts that show or hide objects: buttons, toggles, timed shows, floor contacts, moving
 * pictures, sound and mute, stage hints, the calendar, a random clear picture and the banner. Most
 * tests build objects with Add and Fill, press methods or run time, and check the result with
 * Expect. A few load named scenes and read objects from them. Static fields and PlayerPrefs carry
 * over between tests, so tests set or reset them first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

public class ShowTests
{
    [Fact]
    public void ButtonsAndStartsShowAndHide()
    {
        NewScene();
        Add<ActiveScript>().PushActiveObject(Make("a", false));
        Add<NonActiveScript>().PushNonActiveObject(Make("b"));
        // displayGameObject starts hidden and hideGameObject shown, and the two pushes swap them.
        var displayHide = Fill(Add<DisplayHideScript>(), "displayGameObject");
        displayHide.PushDisplayGameObject();
        displayHide.PushHideGameObject();
        Expect("+a -b +displayGameObject -hideGameObject");

        Fill(Add<PazzleBookOpen>(), "bookActive");
        Fill(Add<BuruSleep>());
        // asiatoFlag is static, so it is cleared first; the frame must set it again.
        AsiatoImage.asiatoFlag = false;
        Add<AsiatoImage>();
        var menu = Fill(Add<MenuActiveScript>(), "food");
        Frame();
        // After one frame the book is shown and BuruSleep has hidden both gauges.
        Expect("+bookActive -GageNon -GageDoor");
        Assert.True(AsiatoImage.asiatoFlag);

        // After only menus 1 to 3 the food push still hides food; once menu 4 is also set the same
        // push shows it.
        menu.ChangedMenu1Flag();
        menu.ChangedMenu2Flag();
        menu.ChangedMenu3Flag();
        menu.PushMenuFoodActive();
        Expect("-food");
        menu.ChangedMenu4Flag();
        menu.PushMenuFoodActive();
        Expect("+food");
    }

    [Fact]
    public void TogglesAlternateShowAndHide()
    {
        NewScene();
        GameObject target = Make("target");
        var toggle = Add<BoolActiveScript>();
        var toggle2 = Add<BoolActiveScript2>();
        var openClose = Add<OpenCloseScript>();
        openClose.objectActive = target;
        Frame();

        // Each press flips the target, starting from shown; the target is hidden again after each
        // script so every script starts from the same state.
        foreach (Action press in new Action[] { () => toggle.ChangeActiveState(target), () => toggle2.ChangeActiveState(target), openClose.PushObjectBoolActive })
        {
            press();
            Expect("+target");
            press();
            Expect("-target");
            press();
            Expect("+target");
            target.SetActive(false);
        }
    }

    [Fact]
    public void TimedShows()
    {
        NewScene();
        var invoke = Fill(Add<InvokeScript>(), "ActiveObject");
        // With ActiveSecond at 2, ActiveObject is still hidden at 1 second and is shown at 2.
        invoke.ActiveSecond = 2f;
        Fill(Add<MagicOneScript>(), "hazureText");
        var coroutine = Fill(Add<CoroutineScript>(), "ActiveObject1");
        Frame();

        // After 4 seconds in all, ActiveObject1 is shown and both NonActiveObjects are hidden.
        coroutine.CoroutineA1N2();
        Engine.Run(1f);
        Expect("+hazureText -ActiveObject -ActiveObject1 +NonActiveObject1");
        Engine.Run(1f);
        Expect("+ActiveObject");
        Engine.Run(2f);
        Expect("+ActiveObject1 -NonActiveObject1 -NonActiveObject2");
    }

    [Fact]
    public void FloorAppearsOnlyOnceSwitched()
    {
        NewScene();
        var floorSwitch = Add<FloorChangeBoolScript>();
        var floor = Fill(Add<FloorCollisionScript>(), "floors");
        floor.gameObject.AddComponent<Collider2D>();
        GameObject dog = Make("dog");
        dog.AddComponent<Collider2D>();
        // The dog starts away from the floor, so each move to the origin starts a new contact.
        dog.transform.position = new Vector3(0, 5, 0);
        floorSwitch.FloorChangeBoolScript12();
        Frame();

        dog.transform.position = Vector3.zero;
        Frame();
        // Touching after only FloorChangeBoolScript12 leaves the floors hidden.
        Expect("-floors +blockSwitch");
        dog.transform.position = new Vector3(0, 5, 0);
        Frame();
        floorSwitch.FloorChangeBoolScript1();
        dog.transform.position = Vector3.zero;
        Frame();
        // After FloorChangeBoolScript1 the same touch shows the floors and hides blockSwitch.
        Expect("+floors -blockSwitch");
    }

    [Fact]
    public void PicturesMove()
    {
        NewScene();
        var walkers = Fill(Add<AnimaManager>(), "foodToBuru walkL");
        walkers.gameObject.AddComponent<Collider2D>().isTrigger = true;
        walkers.walkR.AddComponent<Collider2D>();
        walkers.walkR.transform.position = new Vector3(3, 0, 0);
        walkers.walkL.transform.position = new Vector3(-3, 5, 0);
        var animation = Make("brush").AddComponent<Animation>();
        // The clip time starts at 3 so its reset to 0 can be seen.
        animation["Brush01"].time = 3f;
        Add<AnimaScript>().anim = animation;
        var move = Add<MoveScript>();
        move.timeOut = 0.5f;
        move.xPosition = 90f;
        var back = Add<MoveReverseScript>();
        back.transform.localPosition = new Vector3(90, 0, 0);
        back.timeOut = 0.5f;

        Engine.Run(1f);
        Assert.Equal(0f, animation["Brush01"].time);
        // In one second each walker moves one unit toward the middle: walkR from 3 to 2, walkL
        // from -3 to -2.
        Assert.Equal(2f, walkers.walkR.transform.position.x, 1);
        Assert.Equal(-2f, walkers.walkL.transform.position.x, 1);
        Expect("+walkR -walkL +food -foodToBuru");
        // After the 0.5-second timeout MoveScript is at x 90 and MoveReverseScript has gone back
        // from 90 to 0.
        Assert.Equal(90f, move.transform.localPosition.x);
        Assert.Equal(0f, back.transform.localPosition.x);
        Engine.Run(1.2f);
        // By 2.2 seconds the walkers and the food images have swapped.
        Expect("-walkR +walkL -food +foodToBuru");
    }

    [Fact]
    public void MusicSoundsAndMuteKept()
    {
        NewScene();
        SceneManager.LoadScene("TitleScene");
        Frame();
        var bgm = Find<AudioSource>("bgm");
        Assert.True(bgm.isPlaying && bgm.loop);
        Assert.Equal("bgm", bgm.clip.name);
        Find<BGMManeger>("bgm").bgmPause();
        Assert.False(bgm.isPlaying);

        Expect("+soundButton -soundButton2");
        Find<AudioSourceChanged>("sound").PushAudioMuted();
        Assert.Equal(0f, AudioListener.volume);
        Expect("-soundButton +soundButton2");
        // The volume is set back by hand and the scene reloaded, so a volume of 0 afterwards comes
        // from the saved mute state.
        AudioListener.volume = 1f;
        SceneManager.LoadScene("TitleScene");
        Frame();
        Assert.Equal(0f, AudioListener.volume);
        Expect("-soundButton +soundButton2");
        Find<AudioSourceChanged>("sound").PushAudioMuted();
        Assert.Equal(1f, AudioListener.volume);
        Expect("+soundButton -soundButton2");
        // GetInt's default of 1 differs from 0, so this shows that SoundState was written.
        Assert.Equal(0, PlayerPrefs.GetInt("SoundState", 1));

        var se = Add<BGMSEScript>();
        var delayed = Fill(Add<BGMSEScript2>());
        // With a one-second delay the delayed script has played nothing yet, then plays seClip.
        delayed.delayTime = 1f;
        Frame();
        se.sePlay(new AudioClip("pon"));
        Assert.Equal("pon", Clips(se));
        Assert.Equal("", Clips(delayed));
        Engine.Run(1f);
        Assert.Equal("seClip", Clips(delayed));
    }

    [Fact]
    public void HintFitsTheStage()
    {
        // The stage number is static and is set before the load, so the scene picks each stage's
        // hint.
        foreach ((int stage, string hint) in new[] { (9, "カラの油指しに油を入れて使おう。"), (20, "地下に入って電球をつける。大きな鍵の運び方を考える。") })
        {
            NewScene();
            SubButtonController.stageNo = stage;
            SceneManager.LoadScene("GameScene");
            Frame();
            Assert.Equal(hint, Find<Text>("hintText").text);
        }
    }

    [Fact]
    public void CalendarShowsToday()
    {
        NewScene();
        var calendar = Fill(Add<CalenderScript>());
        Frame();

        // The texts are the current month with its suffix, the day, and the full weekday name in
        // the current culture.
        DateTime now = DateTime.Now;
        Assert.Equal(now.Month + "月", calendar.upText.text);
        Assert.Equal(now.Day.ToString(), calendar.centerText.text);
        Assert.Equal(now.ToString("dddd"), calendar.downText.text);
    }

    [Fact]
    public void ClearPictureIsDrawnAtRandom()
    {
        string[] pictures = { "shampooclear", "clearimage1", "clearimage2", "clearimage3", "clearimage4" };
        var drawn = new HashSet<int>();
        // Seeds are tried until each of the five pictures has been drawn; the same seed is set
        // again before the script runs, so its first Range(0, 5) gives the same id, e.g. an id of
        // 2 must give clearimage2.
        for (int seed = 0; drawn.Count < pictures.Length; seed++)
        {
            UnityEngine.Random.InitState(seed);
            int id = UnityEngine.Random.Range(0, 5);
            drawn.Add(id);
            NewScene();
            UnityEngine.Random.InitState(seed);
            var change = Add<ChangeImage>();
            change.dogClear = Make("dogClear", true, null, typeof(Image));
            Frame();
            Assert.Equal(pictures[id], change.dogClear.GetComponent<Image>().sprite.name);
        }
    }

    [Fact]
    public void BannerShowsAtTheTop()
    {
        // The banner writes to the console; the writer is restored in finally so a failure does
        // not leave the console redirected.
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            NewScene();
            var ad = Add<AdMob>();
            Frame();
            Assert.NotNull(ad.bannerView);
        }
        finally
        {
            Console.SetOut(console);
        }
        // The check reads the banner's size 320x50 and its top position from the captured text.
        Assert.Contains("ca-app-pub-0000000000000000/0000000000: 320x50 banner shown at the top", output.ToString());
    }
}
