/*
 * Checks the start, shop, sound and achievement scripts by building their objects by hand and
 * asserting on the arrays, PlayerPrefs keys and console lines they leave. StartGame replays the
 * example's start order from a chosen set of saves and returns the shop. Output captures whatever
 * an action writes to the console, so sound and achievement results can be compared as text.
 */
using System;
using System.IO;
using Logic;
using UnityEngine;
using View;
using Xunit;

// One class, since PlayerPrefs and the singletons are shared static state.
public class GameTests
{
    // Starts the game as the example does, from the given saves and with arrays of 2.
    static ShopDataLoader StartGame(params (string key, int value)[] saves)
    {
        // Cleared first so that saves left by another test can't turn this start into an earlier
        // game.
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in saves) PlayerPrefs.SetInt(key, value);
        var shop = new GameObject("Shop").AddComponent<ShopDataLoader>();
        shop.helmetsBuyState = new int[2];
        shop.shieldBuyState = new int[2];
        shop.catapultBuyState = new int[2];
        var init = new GameObject("Init");
        init.AddComponent<InitController>();
        init.SendMessage("Start");
        return shop;
    }

    static string Output(Action action)
    {
        var output = new StringWriter();
        // The writer is never restored, but each call installs a fresh one, so the string holds
        // only this action's lines.
        Console.SetOut(output);
        action();
        // Dropping "\r" lets the expected strings use "\n" alone wherever WriteLine ends lines
        // with "\r\n".
        return output.ToString().Replace("\r", "");
    }

    [Fact]
    public void ClearGameWritesStartingSaves()
    {
        var shop = StartGame();
        Assert.Equal(new[] { 0, 0 }, shop.helmetsBuyState);
        Assert.Equal(new[] { 0, 0 }, shop.shieldBuyState);
        // With no saved level, the test expects the first catapult slot at 1 and no
        // "CatapultLevel" key written.
        Assert.Equal(new[] { 1, 0 }, shop.catapultBuyState);
        Assert.True(PlayerPrefs.HasKey("helmets_1") && PlayerPrefs.HasKey("shield_1") && PlayerPrefs.HasKey("catapult_1"));
        Assert.Equal(0, PlayerPrefs.GetInt("helmets_1") + PlayerPrefs.GetInt("shield_1"));
        Assert.Equal(1, PlayerPrefs.GetInt("catapult_0"));
        Assert.False(PlayerPrefs.HasKey("CatapultLevel"));
    }

    [Fact]
    public void EarlierGameRaisesCatapultLevel()
    {
        // A saved level of 2 is expected to become 3, both in catapult slot 0 and in the saved
        // level.
        var shop = StartGame(("CatapultLevel", 2));
        Assert.Equal(new[] { 3, 0 }, shop.catapultBuyState);
        Assert.Equal(3, PlayerPrefs.GetInt("catapult_0"));
        Assert.Equal(3, PlayerPrefs.GetInt("CatapultLevel"));
    }

    [Fact]
    public void SavedKeysLoadAndBuyingChangesStates()
    {
        // Slot 0 loads the saved 4, and the level stays 2 instead of being raised, so the catapult
        // key overrides it.
        var shop = StartGame(("CatapultLevel", 2), ("helmets_1", 1), ("catapult_0", 4));
        Assert.Equal(new[] { 0, 1 }, shop.helmetsBuyState);
        Assert.Equal(new[] { 4, 0 }, shop.catapultBuyState);
        Assert.Equal(2, PlayerPrefs.GetInt("CatapultLevel"));

        shop.BuyHelmet(0);
        shop.BuyShield(1);
        shop.BuyCatapult(0);
        Assert.Equal(new[] { 1, 1 }, shop.helmetsBuyState);
        Assert.Equal(new[] { 0, 1 }, shop.shieldBuyState);
        // Each purchase adds one to its slot: helmet 0 goes from 0 to 1, shield 1 from 0 to 1 and
        // catapult 0 from 4 to 5.
        Assert.Equal(new[] { 5, 0 }, shop.catapultBuyState);
    }

    [Fact]
    public void ButtonsPlayTheirClips()
    {
        var sound = new GameObject("Sound").AddComponent<SoundMgr>();
        sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
        sound.buttonClip = new AudioClip { name = "button" };
        sound.purchaseClip = new AudioClip { name = "purchase" };
        var button = new GameObject("Button").AddComponent<ButtonSound>();

        var output = Output(() =>
        {
            button.OnClick();
            button.BuyClick(true);
            button.BuyClick(false);
            button.UpgradeClick();
        });
        // OnClick and BuyClick(true) are expected to play the button clip, while BuyClick(false)
        // and UpgradeClick play the purchase clip.
        Assert.Equal("Sound: button\nSound: button\nSound: purchase\nSound: purchase\n", output);
    }

    [Fact]
    public void AchievementsKeepFirstObjectAndReportProgress()
    {
        var first = new GameObject("Achievements").AddComponent<SELNONO_GoogleAchievement>();
        var second = new GameObject("Achievements").AddComponent<SELNONO_GoogleAchievement>();
        Assert.Same(first, SELNONO_GoogleAchievement.Instance);
        // Passing a GameObject uses its implicit bool, which turns false once Destroy has marked
        // it.
        Assert.False(second.gameObject);

        var output = Output(() =>
        {
            first.Unlock_Achievement("first_win", true);
            first.Unlock_Achievement("shots", false);
            first.Unlock_Achievement("shots", false);
        });
        // Each "shots" call adds 5 steps, giving 5 and then 10.
        Assert.Equal("Achievement first_win: 100%\nAchievement shots: 5 steps\nAchievement shots: 10 steps\n", output);
    }
}
