/*
 * Tests each script by building its objects, setting its fields and PlayerPrefs, playing a span of
 * the stub's 0.02-second frames and asserting on the scene, prefs, children, angle or active
 * state. The stub's objects and PlayerPrefs are static, so each test resets the keys it reads and
 * deactivates what survives scene loads, which the frame loop then skips.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class: the stand-in's state is static.
public class ScriptTests
{
    /// <summary>
    /// xUnit builds a new instance per test, so every test starts with all objects that are not
    /// kept removed and the scene named test.
    /// </summary>
    public ScriptTests() => SceneManager.LoadScene("test");

    [Fact]
    public void SplashLoadsStartSceneAfterOneAndAHalfSeconds()
    {
        new GameObject("splash").AddComponent<InitController>();
        // One second is 50 frames and two are 100, so the load must come between them, as 1.5
        // seconds (75 frames) does.
        Engine.Run(1);
        Assert.Equal("test", SceneManager.activeScene);
        Engine.Run(1);
        Assert.Equal("startScene", SceneManager.activeScene);
    }

    [Fact]
    public void InterstitialShowsAboveSixAndKeepsPollingAfterSceneLoad()
    {
        // Six must not trigger the ad; seven, set after the scene load, must trigger it and reset
        // the count to zero.
        PlayerPrefs.SetInt("adcount", 6);
        var ads = new GameObject("ads");
        ads.AddComponent<BelranexAdsController>();
        Engine.Run(1);
        Assert.Equal(6, PlayerPrefs.GetInt("adcount"));
        SceneManager.LoadScene("startScene");
        PlayerPrefs.SetInt("adcount", 7);
        Engine.Run(2.5f);
        Assert.Equal(0, PlayerPrefs.GetInt("adcount"));
        ads.SetActive(false); // it outlives scene loads
    }

    [Fact]
    public void RewardedAdGrantsOneHintAndClearsTheRequest()
    {
        new GameObject("game").AddComponent<Velrotra_linkDots.GameManager>();
        var ads = new GameObject("ads");
        ads.AddComponent<BelranexAdsController>();
        PlayerPrefs.SetInt("hints", 0);
        PlayerPrefs.SetInt("showreward", 1);
        Engine.Run(5);
        Assert.Equal(1, PlayerPrefs.GetInt("hints"));
        Assert.Equal(0, PlayerPrefs.GetInt("showreward"));
        ads.SetActive(false); // it outlives scene loads
    }

    [Fact]
    public void IconPreviewMakesOneImageChildPerSprite()
    {
        var sprites = new[] { new Sprite(), new Sprite() };
        var preview = new GameObject("preview").AddComponent<IconPreview>();
        preview.icons = sprites;
        // This is exactly one frame, so the children must exist after the first Awake, Start and
        // Update.
        Engine.Run(0.02f);
        Assert.Equal(2, preview.transform.childCount);
        var icon = preview.transform.GetChild(1).gameObject;
        Assert.Equal("icon1", icon.name);
        Assert.Same(sprites[1], icon.GetComponent<Image>().sprite);
    }

    [Fact]
    public void RotatorTurnsByAxisTimesSpeedPerSecond()
    {
        var rotator = new GameObject("rotator").AddComponent<Rotator>();
        rotator.rotateSpeed = 90;
        rotator.rotatePosition = new Vector3(0, 0, 1);
        Engine.Run(1);
        // 50 frames of 0.02 seconds at 90 per second sum to 90; the tolerance absorbs float
        // rounding.
        Assert.Equal(90, rotator.transform.eulerAngles.z, 0.01);
    }

    [Fact]
    public void PurchaseStatusShowsOnlyItsOwnPanel()
    {
        var status = new GameObject("status").AddComponent<PurchaseStatus>();
        status.Succesfull = new GameObject("succesfull");
        status.Failed = new GameObject("failed");
        status.Succesfull.SetActive(false);
        status.Failed.SetActive(false);
        status.ShowSuccess();
        Assert.True(status.Succesfull.activeSelf);
        Assert.False(status.Failed.activeSelf);
        status.ShowFailed();
        Assert.True(status.Failed.activeSelf);
    }

    [Fact]
    public void BackgroundHidesOneAndAHalfSecondsAfterTheCall()
    {
        var background = new GameObject("background").AddComponent<bgHider>();
        background.hideBack();
        Engine.Run(1);
        Assert.True(background.gameObject.activeSelf);
        Engine.Run(1);
        Assert.False(background.gameObject.activeSelf);
    }
}
