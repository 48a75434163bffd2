/*
 * Runs a stage screen: on start it reads the saved stageLevel, shows a timed message for the
 * current stage from SubButtonController.stageNo, and activates that stage's front and back
 * objects, plus the next button for most stages. Each stage has two walls held on one panel, and
 * the next and return buttons switch between them by sliding panelWalls sideways. The other public
 * methods are button targets that load scenes, reload the level or step the stage number. Every
 * stage lookup is a switch over 1 to 20, so numbers outside that range match no case and change
 * nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    //壁
    public GameObject panelWalls; //すべての壁を格納したパネル
    public const int WALL_01A = 1; //今回は壁が2つなので、１つ目を１として定義。
    public const int WALL_01B = 2; //２つ目は２
    /// <summary>
    /// Set to WALL_01A in DisplayGameStart and moved by one on each next or return press;
    /// DisplayWall acts only on 1 or 2.
    /// </summary>
    private int wallNo;  //今の壁が何か。
    //ボタン
    public GameObject buttonmenu;
    public GameObject buttonnext;
    public GameObject buttonreturn;
    public GameObject buttonmessage;
    //テキスト
    public Text messageText;　//メッセージ
    public Text stageText;　//stageナンバーを入れる
    /// <summary>
    /// Read from PlayerPrefs in Start; nothing here writes it back.
    /// </summary>
    public static int stageLevel;
    /// <summary>
    /// Reset to false each time Start runs.
    /// </summary>
    public static bool bigKeyFlag;
    //ステージ
    public GameObject stage01; //表面
    public GameObject stage01b; //裏面
    public GameObject stage02;
    public GameObject stage02b;
    public GameObject stage03;
    public GameObject stage03b;
    public GameObject stage04;
    public GameObject stage04b;
    public GameObject stage05;
    public GameObject stage05b;
    public GameObject stage06;
    public GameObject stage06b;
    public GameObject stage07;
    public GameObject stage07b;
    public GameObject stage08;
    public GameObject stage08b;
    public GameObject stage09;
    public GameObject stage09b;
    public GameObject stage10;
    public GameObject stage10b;
    public GameObject stage11;
    public GameObject stage11b;
    public GameObject stage12;
    public GameObject stage12b;
    public GameObject stage13;
    public GameObject stage13b;
    public GameObject stage14;
    public GameObject stage14b;
    public GameObject stage15;
    public GameObject stage15b;
    public GameObject stage16;
    public GameObject stage16b;
    public GameObject stage17;
    public GameObject stage17b;
    public GameObject stage18;
    public GameObject stage18b;
    public GameObject stage19;
    public GameObject stage19b;
    public GameObject stage20;
    public GameObject stage20b;

    void Start()
    {
        // Falls back to 1 when no value has been saved under that key.
        stageLevel = PlayerPrefs.GetInt("stageLevel", 1);
        // The stage number comes from the static SubButtonController.stageNo, which keeps its
        // value across scene loads.
        DisplayGameStart(SubButtonController.stageNo);
        bigKeyFlag = false;
    }

    void Update()
    {

    }

    /// <summary>
    /// Resets the view to the first wall, hides the return button, queues the stage message and
    /// then activates the stage objects; it is called from Start and from DisplayGameNext.
    /// </summary>
    public void DisplayGameStart(int displayStageNo)
    {
        // Only the number is reset here; DisplayWall is not called, so the panel keeps whatever
        // position it already has.
        wallNo = WALL_01A;
        this.buttonreturn.SetActive(false);

        // Stages with no case of their own, such as 1 or 2, get the default message.
        switch (displayStageNo)
        {
            case 3:
                DisplayMessage("シャンプーはどこ？");
                break;
            case 6:
                DisplayMessage("ここはどこ？");
                break;
            case 7:
                DisplayMessage("私はどこ？");
                break;
            case 10:
                DisplayMessage("ボールはどこ？");
                break;
            case 11:
                DisplayMessage("エサはどこ？");
                break;
            case 13:
                DisplayMessage("つめ切りはどこ？");
                break;
            case 14:
                DisplayMessage("ここはどこ？２");
                break;
            case 15:
                DisplayMessage("グレーチングをとぶ");
                break;
            case 16:
                DisplayMessage("おもちゃはどこ？");
                break;
            case 18:
                DisplayMessage("エサはどこ？");
                // Stage 18 is the only one that also hides the menu button.
                this.buttonmenu.SetActive(false);
                break;
            case 19:
                DisplayMessage("わんこ三択クイズ");
                break;
            default:
                DisplayMessage("エサはどこ？");
                break;
        }

        DisplayStage(displayStageNo);
    }

    public void DisplayGameTop()
    {
        SceneManager.LoadScene("TitleScene");
    }

    public void DisplayMenuPage()
    {
        SceneManager.LoadScene("MenuScene");
    }


    /// <summary>
    /// Hides the next button and the given clear image, turns off the previous stage's objects,
    /// shows the current stage, then asks for GameScene to load. The caller must already have
    /// advanced SubButtonController.stageNo, because stageNo - 1 is treated as the stage being
    /// left: with stageNo 5, stage 4 is hidden and stage 5 is shown.
    /// </summary>
    public void DisplayGameNext(GameObject imageClearBase)
    {
        buttonnext.SetActive(false);
        imageClearBase.SetActive(false);

        NonDisplayStage(SubButtonController.stageNo - 1);
        DisplayGameStart(SubButtonController.stageNo);
        // LoadScene completes in the next frame, so the DisplayWall call below still runs on this
        // scene's objects.
        SceneManager.LoadScene("GameScene");

        DisplayWall();
    }
    public void StageReturn()
    {
        // There is no lower bound: at stage 1 this gives 0, which DisplayStage and NonDisplayStage
        // ignore.
        SubButtonController.stageNo -= 1;
    }

    public void DisplayGameReload()
    {
        ApplicationUtils.ReloadLevel();
    }

    /// <summary>
    /// Activates the front and back objects for one stage; stages 7, 10, 15 and 19 leave the next
    /// button unchanged, and all the others show it.
    /// </summary>
    public void DisplayStage(int stageDisplay)
    {
        switch (stageDisplay)
        {
            case 1:
                stage01.SetActive(true);
                stage01b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 2:
                stage02.SetActive(true);
                stage02b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 3:
                stage03.SetActive(true);
                stage03b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 4:
                stage04.SetActive(true);
                stage04b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 5:
                stage05.SetActive(true);
                stage05b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 6:
                stage06.SetActive(true);
                stage06b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 7:
                stage07.SetActive(true);
                stage07b.SetActive(true);
                break;
            case 8:
                stage08.SetActive(true);
                stage08b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 9:
                stage09.SetActive(true);
                stage09b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 10:
                stage10.SetActive(true);
                stage10b.SetActive(true);
                break;
            case 11:
                stage11.SetActive(true);
                stage11b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 12:
                stage12.SetActive(true);
                stage12b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 13:
                stage13.SetActive(true);
                stage13b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 14:
                stage14.SetActive(true);
                stage14b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 15:
                stage15.SetActive(true);
                stage15b.SetActive(true);
                break;
            case 16:
                stage16.SetActive(true);
                stage16b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 17:
                stage17.SetActive(true);
                stage17b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 18:
                stage18.SetActive(true);
                stage18b.SetActive(true);
                buttonnext.SetActive(true);
                break;
            case 19:
                stage19.SetActive(true);
                stage19b.SetActive(true);
                break;
            case 20:
                stage20.SetActive(true);
                stage20b.SetActive(true);
                buttonnext.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Hides a stage's objects the same way DisplayStage shows them; only stage 1 also hides the
    /// next and return buttons.
    /// </summary>
    public void NonDisplayStage(int stageDisplay)
    {
        switch (stageDisplay)
        {
            case 1:
                stage01.SetActive(false);
                stage01b.SetActive(false);
                buttonnext.SetActive(false);
                buttonreturn.SetActive(false);
                break;
            case 2:
                stage02.SetActive(false);
                stage02b.SetActive(false);
                break;
            case 3:
                stage03.SetActive(false);
                stage03b.SetActive(false);
                break;
            case 4:
                stage04.SetActive(false);
                stage04b.SetActive(false);
                break;
            case 5:
                stage05.SetActive(false);
                stage05b.SetActive(false);
                break;
            case 6:
                stage06.SetActive(false);
                stage06b.SetActive(false);
                break;
            case 7:
                stage07.SetActive(false);
                stage07b.SetActive(false);
                break;
            case 8:
                stage08.SetActive(false);
                stage08b.SetActive(false);
                break;
            case 9:
                stage09.SetActive(false);
                stage09b.SetActive(false);
                break;
            case 10:
                stage10.SetActive(false);
                stage10b.SetActive(false);
                break;
            case 11:
                stage11.SetActive(false);
                stage11b.SetActive(false);
                break;
            case 12:
                stage12.SetActive(false);
                stage12b.SetActive(false);
                break;
            case 13:
                stage13.SetActive(false);
                stage13b.SetActive(false);
                break;
            case 14:
                stage14.SetActive(false);
                stage14b.SetActive(false);
                break;
            case 15:
                stage15.SetActive(false);
                stage15b.SetActive(false);
                break;
            case 16:
                stage16.SetActive(false);
                stage16b.SetActive(false);
                break;
            case 17:
                stage17.SetActive(false);
                stage17b.SetActive(false);
                break;
            case 18:
                stage18.SetActive(false);
                stage18b.SetActive(false);
                break;
            case 19:
                stage19.SetActive(false);
                stage19b.SetActive(false);
                break;
            case 20:
                stage20.SetActive(false);
                stage20b.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Moves from the first wall to the second: wallNo goes from 1 to 2, the panel shifts, and the
    /// buttons swap so that only return is offered.
    /// </summary>
    public void PushButtonNext()
    {
        wallNo++;
        DisplayWall();

        buttonnext.SetActive(false);
        buttonreturn.SetActive(true);
    }

    /// <summary>
    /// Takes wallNo from 2 back to 1 and swaps the buttons back.
    /// </summary>
    public void PushButtonReturn()
    {
        wallNo--;
        DisplayWall();
        buttonnext.SetActive(true);
        buttonreturn.SetActive(false);
    }

    public void DisplayMessage(string message)
    {
        // Each call starts its own coroutine: if a second message starts 1 second after the first,
        // the first coroutine still hides the panel at 1.5 seconds, which cuts the second message
        // short.
        StartCoroutine(this.DisplayTiming(1.5f, message));
    }

    private IEnumerator DisplayTiming(float delay, string message)
    {
        // The label shows SubButtonController.stageNo, not the number passed to DisplayGameStart.
        stageText.text = "stage" + SubButtonController.stageNo;
        this.messageText.text = message;
        buttonmessage.SetActive(true);
        // The message panel stays visible for delay seconds, which is 1.5 when called from
        // DisplayMessage.
        yield return new WaitForSeconds(delay);
        buttonmessage.SetActive(false);
    }

    　/// <summary>
      /// 壁をパネルの移動で実現
      /// </summary>
    private void DisplayWall()
    {
        // The panel's local x selects the wall, 0 for the first and -1000 for the second; any
        // other wallNo leaves the panel where it is.
        switch (wallNo)
        {
            case WALL_01A:
                panelWalls.transform.localPosition = new Vector3(0f, 0f, 0f);
                break;
            case WALL_01B:
                panelWalls.transform.localPosition = new Vector3(-1000f, 0f, 0f);
                break;
        }
    }
}
