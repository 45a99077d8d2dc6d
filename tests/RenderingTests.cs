/*
 * Drives a HyperTextEmoji through timed frames and checks its sprite, colour and enabled state,
 * including while its canvas is disabled. A second test checks the global shader vector that
 * RenderingGlobalData sets and the texture offset that ScrollUV applies.
 */
using Telnotra.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RenderingTests : EngineTest
{
    [Fact]
    public void EmojiPlaysItsSpritesAtItsRate()
    {
        GameObject canvas = new GameObject("Canvas");
        Canvas canvasComponent = canvas.AddComponent<Canvas>();
        GameObject go = new GameObject("Emoji");
        go.transform.parent = canvas.transform;
        HyperTextEmoji emoji = go.AddComponent<HyperTextEmoji>();
        Image image = go.GetComponent<Image>();
        // The first sprite's 64×32 rect is expected to become the emoji's Width and Height. Index
        // 2 is deliberately null.
        Sprite[] sprites = { new Sprite(new Rect(0, 0, 64, 32)), new Sprite(new Rect(0, 0, 1, 1)), null, new Sprite(new Rect(0, 0, 1, 1)) };
        emoji.SpriteList = sprites;
        // Start is sent by hand because no engine loop runs it here.
        go.SendMessage("Start");
        Assert.Equal(64, emoji.Width);
        Assert.Equal(32, emoji.Height);
        Assert.False(image.enabled);

        emoji.IsUsing = true;
        Assert.True(image.enabled);
        // Until the first frame picks a sprite, the image is kept transparent.
        Assert.Equal(Color.clear, image.color);
        Frame(go, 0.25f);
        Assert.Same(sprites[1], image.sprite);
        Assert.Equal(Color.white, image.color);
        Frame(go, 0.1f);
        Assert.Same(sprites[1], image.sprite);
        Frame(go, 0.1f);
        Assert.Same(sprites[1], image.sprite);
        // The clock is now at 0.65 s. The test expects index 3 here rather than the null entry at
        // index 2.
        Frame(go, 0.2f);
        Assert.Same(sprites[3], image.sprite);
        canvasComponent.enabled = false;
        // While the canvas is disabled, a full second passes without the sprite advancing.
        Frame(go, 1);
        Assert.Same(sprites[3], image.sprite);
        canvasComponent.enabled = true;
        Frame(go, 0.2f);
        // After index 3, the animation wraps back to the first sprite.
        Assert.Same(sprites[0], image.sprite);

        emoji.IsUsing = false;
        Assert.False(image.enabled);
        emoji.IsUsing = true;
        // Disabling the component is expected to clear IsUsing and hide the image as well.
        emoji.enabled = false;
        Assert.False(emoji.IsUsing);
        Assert.False(image.enabled);
    }

    [Fact]
    public void GlobalTimeIsWrappedAndTheUVScrolls()
    {
        GameObject go = new GameObject("Water");
        go.AddComponent<RenderingGlobalData>();
        go.AddComponent<Renderer>().material = new Material(null);
        go.AddComponent<ScrollUV>().scrollSpeed_Y = 0.5f;
        Time.timeSinceLevelLoad = 16000;
        Time.time = 10;
        Frame(go, 0.1f);

        // These values are the expected result for a timeSinceLevelLoad of 16000.
        Assert.Equal(new Vector4(800, -4000, 2000, -2000), Shader.GetGlobalVector("_CTime"));
        Assert.Equal(0.1f, go.GetComponent<Renderer>().material.mainTextureOffset.x, 5);
        // The expected 5 matches scrollSpeed_Y 0.5 times Time.time 10.
        Assert.Equal(5, go.GetComponent<Renderer>().material.mainTextureOffset.y);
    }
}
