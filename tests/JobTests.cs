/*
 * Checks the game's scripts by building GameObjects by hand and sending messages or calling
 * handlers directly. The tests then assert on pickup totals, sprites, saved strings, the loaded
 * config and localized labels. No scene list exists here, so each test sends Awake, Start or
 * Update itself. Static state carries from test to test, so parallel runs are turned off, and some
 * tests set the static values they depend on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state (PlayerPrefs, Time, RaceManager.instance).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    [Fact]
    public void CollectiblePickupCountsOnlyForTheCarOnceTheRaceHasStarted()
    {
        var manager = new GameObject("RaceManager");
        manager.AddComponent<RaceManager>();
        manager.SendMessage("Awake");
        var coin = new GameObject("Coin");
        var collider = coin.AddComponent<Collider2D>();
        var boost = coin.AddComponent<Boosts>();
        boost.Cost = 10;
        var car = new GameObject("Car") { tag = "CarMainChild" }.AddComponent<Collider2D>();

        // An untagged collider is ignored entirely: the collider stays enabled and the item stays
        // active.
        boost.OnTriggerEnter2D(new GameObject("Rock").AddComponent<Collider2D>());
        Assert.True(collider.enabled);
        Assert.True(coin.activeSelf);

        // Before the start, the car disables the item's collider but adds nothing to the totals.
        boost.OnTriggerEnter2D(car);
        Assert.False(collider.enabled);
        Assert.Empty(RaceManager.instance.totals);

        RaceManager.instance.isStarted = true;
        // The handler is called directly, so it still runs after the collider was disabled.
        boost.OnTriggerEnter2D(car);
        Assert.Equal(10f, RaceManager.instance.totals[Boosts.enBoost.Coin]);
        Assert.False(coin.activeSelf);
    }

    [Fact]
    public void CollectibleStartKeepsItsShadow()
    {
        var coin = new GameObject("Coin");
        coin.AddComponent<Boosts>();
        coin.SendMessage("Start");
        Assert.Equal(0.75f, ShadowPool.shadows[coin.transform]);
    }

    [Fact]
    public void SpriteAnimationFollowsRealTimeAndStopsOnTheLastSprite()
    {
        var flag = new GameObject("Flag");
        var image = flag.AddComponent<Image>();
        var animation = flag.AddComponent<ImageSpriteAnimation>();
        animation.FrameRate = 10;
        animation.loop = true;
        for (int i = 0; i < 3; i++)
            animation.Sprites.Add(new Sprite());

        // At 0.45 s and 10 frames per second, 4.5 frames have passed. With three sprites, the test
        // expects Sprites[1].
        Time.realtimeSinceStartup = 0.45f;
        flag.SendMessage("Update");
        Assert.Same(animation.Sprites[1], image.overrideSprite);

        // With timeScale 0, the sprite stays put until IgnoreTimeScale is set.
        Time.timeScale = 0;
        Time.realtimeSinceStartup = 0.55f;
        flag.SendMessage("Update");
        Assert.Same(animation.Sprites[1], image.overrideSprite);
        animation.IgnoreTimeScale = true;
        flag.SendMessage("Update");
        Assert.Same(animation.Sprites[2], image.overrideSprite);
        // timeScale is static, so it is restored for the tests that follow.
        Time.timeScale = 1;

        // Without looping, 0.65 s shows Sprites[0]. Later times then hold on the last sprite
        // instead of wrapping.
        animation.loop = false;
        Time.realtimeSinceStartup = 0.65f;
        flag.SendMessage("Update");
        Assert.Same(animation.Sprites[0], image.overrideSprite);
        Time.realtimeSinceStartup = 0.85f;
        flag.SendMessage("Update");
        Time.realtimeSinceStartup = 0.95f;
        flag.SendMessage("Update");
        var last = animation.Sprites[2];
        Assert.Same(last, image.overrideSprite);

        animation.loop = true;
        animation.Sprites.Clear();
        flag.SendMessage("Update");
        Assert.Same(last, image.overrideSprite);
    }

    [Fact]
    public void LostLevelIsStoredOnceUntilWon()
    {
        // PlayerPrefs may hold values from another test or a saved file, so the key is cleared
        // first.
        PlayerPrefs.SetString("LEVEL_LOSE", "");
        LevelBooster.LevelLose(2, 5);
        LevelBooster.LevelLose(2, 5);
        LevelBooster.LevelLose(3, 1);
        // Entries are level_stage pairs joined by '|', and a repeated loss adds nothing.
        Assert.Equal("2_5|3_1", PlayerPrefs.GetString("LEVEL_LOSE", null));
        Assert.True(LevelBooster.IsPreviousLost(2, 5));

        // Winning removes only that level's entry.
        LevelBooster.LevelWin(2, 5);
        Assert.Equal("3_1", PlayerPrefs.GetString("LEVEL_LOSE", null));
        Assert.False(LevelBooster.IsPreviousLost(2, 5));
    }

    [Fact]
    public void ChallengesConfigIsTheAssetLoadedOnce()
    {
        var config = ChallengesConfig.instance;
        Assert.Equal(25, config.Kilcist.KilsColl);
        Assert.Equal(1.5f, config.Coefficient.LocationCoeff);
        Assert.Equal(2000f, config.reward.CoinsM);
        Assert.Same(config, ChallengesConfig.instance);
    }

    [Fact]
    public void LabelsAreLocalizedAndAMissingWordKeepsItsText()
    {
        var canvas = new GameObject("Canvas");
        var localizator = canvas.AddComponent<interfacesLocalizator>();
        var labels = new List<Text> { new Text { text = "Victory" }, new Text { text = "Shop" } };
        localizator.textsToLocalize.AddRange(labels);
        // Awake runs before Start, as the engine orders them.
        canvas.SendMessage("Awake");
        canvas.SendMessage("Start");
        // "Victory" has a word in the language data. GetWord("Shop") returns an empty string, and
        // the label keeps its own text.
        Assert.Equal("Victory!", labels[0].text);
        Assert.Equal("Shop", labels[1].text);
        Assert.Equal(string.Empty, localizator.GetWord("Shop"));
    }
}
