/*
 * Checks the ball-catching and food-falling mini games. BallGame builds the dog, the score text, a
 * generator whose ball and buru prefabs sit under an inactive holder, and a director linked to
 * both. Tests either let the generator run from a fixed random seed or use Drop to put prefab
 * copies right at the dog. GameDirector.clearNum is static, so tests read it and set it directly.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MiniGameTests
{
    // The dog at (0, -3); the prefabs lie under an inactive holder, as assets outside the scene.
    static GameDirector BallGame()
    {
        NewScene();
        Make("dog", true, null, typeof(Image)).transform.position = new Vector3(0, -3, 0);
        Make("ScoreNum").AddComponent<Text>();
        GameObject prefabs = Make("prefabs", false);
        var generator = Add<BallGenerator>("ballGenerator");
        generator.ballPrefab = Make("ball", true, prefabs);
        // Only the ball carries the "Ball" tag; the other test expects a ball to add a point and a
        // buru to take one away.
        generator.ballPrefab.tag = "Ball";
        generator.ballPrefab.AddComponent<BallScript>();
        generator.buruPrefab = Make("buru", true, prefabs);
        generator.buruPrefab.AddComponent<BallScript>();
        var director = Add<GameDirector>("gameDirector");
        director.getDialog = Make("getDialog", false);
        director.BallGenerator = generator.gameObject;
        director.gameDirector = director.gameObject;
        Frame();
        return director;
    }

    [Fact]
    public void FallingBallsScore()
    {
        // Seed 3 fixes which objects fall, so exactly two points are expected after 21.1 seconds.
        Random.InitState(3);
        BallGame();

        Engine.Run(1.1f);
        // After 1.1 seconds the first object has fallen to between y 6.5 and 7, whichever kind it
        // is.
        Assert.InRange((GameObject.Find("ball") ?? GameObject.Find("buru")).transform.position.y, 6.5f, 7f);
        Engine.Run(20f);
        Assert.Equal(GameDirector.clearNum.ToString(), Find<Text>("ScoreNum").text);
        Assert.Equal(2, GameDirector.clearNum);
        // Catching changes the dog's sprite to one whose name starts with balldog.
        Assert.StartsWith("balldog", Find<Image>("dog").sprite.name);
    }

    [Fact]
    public void BallAddsBuruTakesAwayAndTwentyEndsTheGame()
    {
        var generator = BallGame().BallGenerator.GetComponent<BallGenerator>();
        Drop(generator.ballPrefab);
        Assert.Equal(1, GameDirector.clearNum);
        // A ball sets one of balldog11 to balldog13, and the caught ball is gone.
        Assert.Matches("^balldog1[123]$", Find<Image>("dog").sprite.name);
        Assert.Null(GameObject.Find("ball"));

        Drop(generator.buruPrefab);
        // The buru takes the score from 1 back to 0 and sets one of the balldog2 sprites.
        Assert.Equal(0, GameDirector.clearNum);
        Assert.Matches("^balldog2[123]$", Find<Image>("dog").sprite.name);

        // Starting at 19, one ball reaches 20, which shows getDialog and removes the generator and
        // the director.
        GameDirector.clearNum = 19;
        Drop(generator.ballPrefab);
        Expect("+getDialog -ballGenerator -gameDirector");
        Engine.Run(3f);
        Assert.Equal(20, GameDirector.clearNum);
        // Three seconds later no ball or buru is left falling.
        Assert.Null(GameObject.Find("ball") ?? GameObject.Find("buru"));
    }

    // One ball or buru right at the dog.
    static void Drop(GameObject prefab)
    {
        Object.Instantiate(prefab).transform.position = new Vector3(0, -3, 0);
        // 0.04 seconds is two of Frame's 0.02-second steps, giving the copy time to meet the dog.
        Engine.Run(0.04f);
    }

    [Fact]
    public void FoodFallsAndSlides()
    {
        NewScene();
        GameObject prefabs = Make("prefabs", false);
        GameObject food = Make("food", true, prefabs);
        food.AddComponent<FoodScript>();
        Add<FoodGenerator>().foodPrefab = food;
        Add<GenatatorScript>().foodSlide = Make("slide");
        Add<GenetatorScript3>().foodSlide = Make("slide3");

        // After 0.22 seconds the first food sits at y 7; one second later it is near y 5, and six
        // seconds after that it is destroyed while a new one exists.
        Engine.Run(0.22f);
        GameObject first = GameObject.Find("food");
        Assert.Equal(7f, first.transform.position.y);
        Engine.Run(1f);
        Assert.Equal(5f, first.transform.position.y, 1);
        Engine.Run(6f);
        // A destroyed GameObject converts to false, so this checks that the first food is gone.
        Assert.False(first);
        Assert.True(GameObject.Find("food"));
        Assert.InRange(GameObject.Find("slide").transform.position.x, -2.03f, -2f);
        // The slide moves along the diagonal, with x and y equal to three places and x ending
        // between -2.03 and -2.
        Assert.Equal(GameObject.Find("slide").transform.position.x, GameObject.Find("slide").transform.position.y, 3);
        Assert.InRange(GameObject.Find("slide3").transform.position.x, -1.53f, -1.5f);
    }
}
