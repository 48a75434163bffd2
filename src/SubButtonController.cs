using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SubButtonController : BaseButtonController
{
    public static int stageNo = 1;

    // A stage button's name ends in its stage number: "Stage07" starts stage 7.
    protected override void OnClick(string objectName)
    {
        Match number = Regex.Match(objectName, "[0-9]+$");
        if (!number.Success)
        {
            base.OnClick(objectName);
            return;
        }

        stageNo = int.Parse(number.Value);
        SceneManager.LoadScene("GameScene");
    }
}
