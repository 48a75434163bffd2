using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StageSelectTests
{
    [Fact]
    public void StageButtonStartsItsStage()
    {
        Scenes.Register();
        SceneManager.LoadScene("MenuScene");

        GameObject.Find("Stage03").GetComponent<BaseButtonController>().OnClick();
        Engine.Run(0.02f);

        Assert.Equal(3, SubButtonController.stageNo);
        Assert.Equal("GameScene", SceneManager.GetActiveScene().name);
        Assert.True(GameObject.Find("stage03") && GameObject.Find("stage03b"));
        Assert.True(GameObject.Find("buttonmessage"));
        Assert.Equal("シャンプーはどこ？", GameObject.Find("messageText").GetComponent<Text>().text);
    }
}
