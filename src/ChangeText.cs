/*
 * Fills hintObjectText once at start with a hint chosen by the static stage number
 * SubButtonController.stageNo. Stages 1 to 19 each have their own message, and any other value
 * gets a fallback.
 */
using UnityEngine;
using UnityEngine.UI;


public class ChangeText : MonoBehaviour
{
    public Text hintObjectText;

    private string message;

    // Start is called before the first frame update
    void Start()
    {
        // Start runs once per component, so a later change to stageNo leaves the text as it was.
        ChangeMessageText();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void ChangeMessageText()
    {
        // stageNo is shared static state set elsewhere; its value at the moment this object starts
        // decides the hint.
        switch (SubButtonController.stageNo)
        {
            case 1:
                message = "タンスの一番下を開けてみよう。";
                break;
            case 2:
                message = "電気をつけるところが怪しい。";
                break;
            case 3:
                message = "あの国の国旗の色を考えてみよう。";
                break;
            case 4:
                message = "窓の外を飛んでいるあれを金庫パズルに入れよう。";
                break;
            case 5:
                message = "カレンダーの日付が正しくない。もしやパズルの答えでは・・。";
                break;
            case 6:
                message = "クリニックのスペルを入れよう。";
                break;
            case 7:
                message = "後ろを向いているわんこを探そう！";
                break;
            case 8:
                message = "ハンマーで豚チョキを割ってみよう。";
                break;
            case 9:
                message = "カラの油指しに油を入れて使おう。";
                break;
            case 10:
                message = "ボールはもしかしたら自分が・・・。";
                break;
            case 11:
                message = "厠（かわや）はトイレのことです。その下・・・。";
                break;
            case 12:
                message = "曜日を英語で書くと・・・。";
                break;
            case 13:
                message = "ピンクのタオルを使い続けよう。";
                break;
            case 14:
                message = "文字hとハサミをゲット！hをハサミでカットして右端にくっつけよう。";
                break;
            case 15:
                message = "飛ぶ前にクレーチングの裏側を見てみよう。";
                break;
            case 16:
                message = "時計横のヒビに注意。";
                break;
            case 17:
                message = "足跡シールを追加して貼りその数をパズルに。本を２タップ、貨幣の形、種類。";
                break;
            case 18:
                message = "アイテム４つを並べると何と読める？意外な場所にエサがある";
                break;
            case 19:
                message = "犬の雑学を見てみよう。";
                break;
            // Reached for 0, negative values and anything from 20 up; for example, stageNo 20
            // shows this hint.
            default:
                message = "地下に入って電球をつける。大きな鍵の運び方を考える。";
                break;
        }

        // This is the only write to the label. message holds a value here because every path,
        // default included, sets it.
        hintObjectText.text = message;

    }
}
