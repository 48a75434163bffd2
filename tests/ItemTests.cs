/*
 * Checks the drag-and-drop item scripts and the faucet puzzle. Each test builds a new scene and
 * fills a script's fields with objects named after them. It runs one frame, then drags or presses
 * and compares the shown and hidden objects with an Expect string. Item puts the item at x -200
 * and the target at x 200, so the item's x after a drop tells whether it stayed on the target or
 * went back. Engine.Run advances time so delayed steps finish before the later checks.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class ItemTests
{
    /// <summary>
    /// Each row gives the script, the fields hidden before the drag, what is shown or hidden right
    /// after the drop, and what is shown or hidden 12 seconds later; an empty spec checks nothing,
    /// because Expect drops empty entries.
    /// </summary>
    [Theory]
    [InlineData(typeof(DragAndDrop), "Act1 Act2 ableMessage", "-Non1 +Act1 -Icon +Act2 -Non2 +ableMessage", "")]
    [InlineData(typeof(DragAndDropBool), "voiceMessage", "-Icon +voiceMessage", "-voiceMessage")]
    [InlineData(typeof(DragAndDropCoroutine), "Act1 Act2 food2", "-Icon +Act1 -Act2 +Non1", "+Act2 -Non1 -Act1 -food1 +food2")]
    [InlineData(typeof(DragAndDropCoroutine2), "HammerToy HammerChanceMovie brush", "-Icon +HammerToy -HammerChanceMovie", "-HammerToy +HammerChanceImage -HammerChanceMovie +brush")]
    [InlineData(typeof(DragAndDropNon), "voiceMessage", "+voiceMessage", "-voiceMessage")]
    [InlineData(typeof(DragAndDropSimple), "Act1", "-Non1 +Act1 -Icon", "")]
    [InlineData(typeof(DragAndDropSimple1), "Act1 Act2", "-Non1 +Act1 +Act2 -Icon", "")]
    [InlineData(typeof(DragAndDropSimple2), "Act1", "-Non1 +Act1 -Icon -Non2", "")]
    [InlineData(typeof(DragAndDropSimple3), "Act1", "-Non1 +Act1 -Icon", "")]
    [InlineData(typeof(DragAndDropSimple4), "Act1", "-Non1 +Act1 -Icon", "")]
    [InlineData(typeof(DragAndDropSimple5), "Act1", "-Non1 +Act1", "")]
    [InlineData(typeof(DragAndDropSimple6), "Act1", "-Non1 +Act1 -Icon", "")]
    public void ItemDroppedOnItsTargetIsUsed(Type script, string hidden, string atDrop, string later)
    {
        NewScene();
        // The flag is static and keeps its value from earlier tests, so it is cleared before each
        // row; only DragAndDropSimple6 is expected to set it.
        PazzleScript.nWordFlag = false;
        MonoBehaviour item = Item(script);
        Fill(item, hidden);
        Frame();

        Drag(item, 200, 0);
        Expect(atDrop);
        // DragAndDropNon is the one row whose drop is not used: the item stays enabled and goes
        // back to its start.
        bool used = script != typeof(DragAndDropNon);
        Assert.Equal(!used, item.enabled);
        // 200 is the target's x and -200 is where Item placed the item, so a used item sits on the
        // target.
        Assert.Equal(used ? 200f : -200f, item.transform.localPosition.x);
        Assert.Equal(script == typeof(DragAndDropSimple6), PazzleScript.nWordFlag);
        // Twelve seconds of engine time lets each row's delayed steps run before the later spec is
        // checked.
        Engine.Run(12f);
        Expect(later);
    }

    [Fact]
    public void ItemDroppedElsewhereGoesBack()
    {
        NewScene();
        // The target is tagged "Other" while the item's tabName is "Target", so the drop misses.
        var item = (DragAndDropSimple)Item(typeof(DragAndDropSimple), "Other");
        Fill(item, "Act1");
        Frame();

        Drag(item, 200, 0);
        // These are the states Fill and the first frame left, so a missed drop changes no object.
        Expect("+Non1 -Act1 +Icon");
        Assert.True(item.enabled);
        // The item is still enabled, so Drag also sent OnEndDrag, and the item is back at x -200.
        Assert.Equal(-200f, item.transform.localPosition.x);
    }

    /// <summary>
    /// jyaguchi, jyaguchi2, BathTubWater2 and voiceMessage start hidden, so of the two waters only
    /// BathTubWater is shown at first; ChangeImage2 watches the "bath" image.
    /// </summary>
    static NejiScript Faucet()
    {
        NewScene();
        var faucet = Fill(Add<NejiScript>("neji"), "jyaguchi jyaguchi2 BathTubWater2 voiceMessage");
        Make("bath", true, null, typeof(Image));
        Add<ChangeImage2>().water = GameObject.Find("bath");
        Frame();
        return faucet;
    }

    [Fact]
    public void OiledFaucetFillsTheBathAndRaisesTheKey()
    {
        NejiScript faucet = Faucet();
        var oil = (DragAndDropBool)Item(typeof(DragAndDropBool));
        oil.Icon = Make("oil");
        // The oil shares the faucet's message object and text, so the text its drop writes is read
        // from the faucet.
        oil.voiceMessage = faucet.voiceMessage;
        oil.voiceMessageText = faucet.voiceMessageText;
        var slide = Fill(Add<GenatatorScript2>(), "bigKeyUnit bigKeyUnit2");
        slide.dx = 1f;
        Add<BigKeyScript>();
        Frame();
        // Before the oil the bath shows its first sprite.
        Assert.Equal("underenterance", Find<Image>("bath").sprite.name);

        Drag(oil, 200, 0);
        Assert.Equal("油をさした", faucet.voiceMessageText.text);
        // Once oiled, opening the faucet shows jyaguchi at once.
        faucet.NejiOpenScript();
        Expect("+jyaguchi");
        Engine.Run(3f);
        Expect("-jyaguchi -BathTubWater +BathTubWater2");
        Assert.Equal("jyaguchiClip", Clips(faucet));
        // Two more seconds hide BathTubWater2 too, leaving neither water shown.
        Engine.Run(2f);
        Expect("-BathTubWater2");
        Frame();
        Assert.Equal("underenterance2", Find<Image>("bath").sprite.name);
        // Five seconds later the key unit swaps to its second image, and the slide has come down
        // to between -0.45 and -0.35.
        Engine.Run(5f);
        Expect("-bigKeyUnit +bigKeyUnit2");
        Assert.InRange(slide.brushSlide.transform.position.y, -0.45f, -0.35f);
    }

    [Fact]
    public void RustyFaucetOnlySaysSoAndAnOpenOneCloses()
    {
        NejiScript faucet = Faucet();

        // Without oil the faucet only shows the message and plays its clip; the message hides
        // after 1.5 seconds.
        faucet.NejiOpenScript();
        Expect("+voiceMessage -jyaguchi");
        Assert.Equal("さびてて動かない", faucet.voiceMessageText.text);
        Assert.Equal("nejiseClip", Clips(faucet));
        Engine.Run(1.5f);
        Expect("-voiceMessage");

        // Setting the static flag directly makes the faucet turnable without dragging the oil; the
        // second press after 5 seconds closes it.
        NejiScript.NejiActiveFlag = true;
        faucet.NejiOpenScript();
        Engine.Run(5f);
        faucet.NejiOpenScript();
        Expect("+jyaguchi2");
        Engine.Run(3f);
        Expect("-jyaguchi2 +BathTubWater2");
        Engine.Run(2f);
        // Closing runs the filling in reverse: jyaguchi2, then BathTubWater2, then the first water
        // again, and the open flag is cleared.
        Expect("-BathTubWater2 +BathTubWater");
        Assert.False(NejiScript.NejiOpenFlag);
        Frame();
        Assert.Equal("underenterance", Find<Image>("bath").sprite.name);
    }
}
