using System.Reflection;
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
        SceneManager.builders["GameScene"] = () =>
        {
            var manager = new GameObject("GameManager").AddComponent<GameManager>();
            foreach (FieldInfo field in typeof(GameManager).GetFields())
            {
                if (field.FieldType == typeof(GameObject))
                {
                    var part = new GameObject(field.Name);
                    part.SetActive(field.Name == "buttonmenu" || field.Name == "panelWalls");
                    field.SetValue(manager, part);
                }
            }
            manager.messageText = new GameObject("MessageText").AddComponent<Text>();
            manager.stageText = new GameObject("StageText").AddComponent<Text>();
        };
        SceneManager.builders["MenuScene"] = () =>
        {
            var sub = new GameObject("SubButton").AddComponent<SubButtonController>();
            new GameObject("Stage03").AddComponent<BaseButtonController>().button = sub;
        };
        SceneManager.LoadScene("MenuScene");

        GameObject.Find("Stage03").GetComponent<BaseButtonController>().OnClick();
        Engine.Run(0.02f);

        Assert.Equal(3, SubButtonController.stageNo);
        Assert.Equal("GameScene", SceneManager.GetActiveScene().name);
        Assert.True(GameObject.Find("stage03") && GameObject.Find("stage03b"));
        Assert.True(GameObject.Find("buttonmessage"));
        Assert.Equal("シャンプーはどこ？", GameObject.Find("MessageText").GetComponent<Text>().text);
    }
}
