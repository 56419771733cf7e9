// The engine's part: builds a scene from GameObjects and the game's scripts, calls Awake, Start and
// Update as the engine's frame loop would, and prints what each job gives.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Every object made with Spawn lands in this list, and the frame loop below sends Awake, Start and
// Update to each one in spawn order. An object made with new GameObject directly would get no
// messages.
var scene = new List<GameObject>();
GameObject Spawn(string name)
{
    var gameObject = new GameObject(name);
    scene.Add(gameObject);
    return gameObject;
}

// RaceManager is spawned first, so its Awake sets RaceManager.instance before any other object's
// Awake runs.
Spawn("RaceManager").AddComponent<RaceManager>();

var boosts = new List<Boosts>();
// The list order is fixed: boosts[0..5] are Coin 10, Coin 5, Health 25, Nitro 1.5, Rocket 1 and
// Rocket 2. The calls below pick them by index.
foreach (var (type, cost) in new[] { (Boosts.enBoost.Coin, 10f), (Boosts.enBoost.Coin, 5f),
    (Boosts.enBoost.Health, 25f), (Boosts.enBoost.Nitro, 1.5f), (Boosts.enBoost.Rocket, 1f), (Boosts.enBoost.Rocket, 2f) })
{
    var item = Spawn(type + " " + cost);
    // The collider is added before Boosts, so GetComponent<Collider2D> on the item returns this
    // one.
    item.AddComponent<Collider2D>();
    var boost = item.AddComponent<Boosts>();
    boost.BoostType = type;
    boost.Cost = cost;
    boosts.Add(boost);
}
var car = Spawn("Car");
// Only this tag makes a pickup count. Rock keeps the default "Untagged".
car.tag = "CarMainChild";
var carCollider = car.AddComponent<Collider2D>();
var rockCollider = Spawn("Rock").AddComponent<Collider2D>();

var canvas = Spawn("Canvas");
var localizator = canvas.AddComponent<interfacesLocalizator>();
// Each label starts with its key as its text.
foreach (var key in new[] { "Pause", "Victory", "CoinsMission", "Shop" })
{
    var label = Spawn("Label " + key).AddComponent<Text>();
    label.text = key;
    localizator.textsToLocalize.Add(label);
}

var flag = Spawn("Flag");
var image = flag.AddComponent<Image>();
var animation = flag.AddComponent<ImageSpriteAnimation>();
// The loop below steps realtimeSinceStartup by 0.1 s, which is one animation frame at 10 frames
// per second.
animation.FrameRate = 10;
animation.loop = true;
for (int i = 0; i < 4; i++)
    animation.Sprites.Add(new Sprite { name = "flag" + i });

// Every object gets Awake before any object gets Start, the same order the engine uses.
scene.ForEach(gameObject => gameObject.SendMessage("Awake"));
scene.ForEach(gameObject => gameObject.SendMessage("Start"));

// ShadowPool is static and keyed by Transform, so it keeps one entry for each object that
// registered during Start.
Console.WriteLine("Collectible shadows: " + string.Join(", ", ShadowPool.shadows.Select(s => s.Key.gameObject.name + " = " + s.Value)));

// isStarted is still false here. The test expects the collider to be disabled and nothing to be
// counted.
boosts[4].OnTriggerEnter2D(carCollider);
Console.WriteLine("Before the start, car meets Rocket 1: totals " + RaceManager.instance.totals.Count + ", collider enabled " + boosts[4].GetComponent<Collider2D>().enabled);
RaceManager.instance.isStarted = true;
// Take(4) is both Coins, Health and Nitro. AddBoost adds values by type, so the two coins would
// total 10 + 5 = 15.
boosts.Take(4).ToList().ForEach(boost => boost.OnTriggerEnter2D(carCollider));
// rockCollider's object is untagged, so the test expects this item to stay active with its
// collider enabled.
boosts[5].OnTriggerEnter2D(rockCollider);
Console.WriteLine("Rock (untagged) meets Rocket 2: active " + boosts[5].gameObject.activeSelf + ", collider enabled " + boosts[5].GetComponent<Collider2D>().enabled);
Console.WriteLine("Collected: " + string.Join(", ", RaceManager.instance.totals.Select(t => t.Key + " " + t.Value)));
Console.WriteLine("Hidden: " + string.Join(", ", boosts.Where(b => !b.gameObject.activeSelf).Select(b => b.gameObject.name)));

Console.WriteLine("Labels: " + string.Join(", ", localizator.textsToLocalize.Select(t => t.text)));
Console.WriteLine("GetWord(\"Shop\") = \"" + localizator.GetWord("Shop") + "\"");

for (int frame = 0; frame < 10; frame++)
{
    // From frame 6 on, the animation no longer loops, which shows it running past its last sprite.
    if (frame == 6)
        animation.loop = false;
    Time.realtimeSinceStartup = frame * 0.1f;
    scene.ForEach(gameObject => gameObject.SendMessage("Update"));
    Console.WriteLine($"Frame {frame} at {Time.realtimeSinceStartup:0.0}s, loop {animation.loop}: {image.overrideSprite.name}");
}
Console.Write("Update with no sprites: ");
// The test expects an empty Sprites list to leave the current sprite in place.
animation.Sprites.Clear();
animation.loop = true;
flag.SendMessage("Update");

// PlayerPrefs reads PlayerPrefs.json at first use, so a value shows here only if an earlier run
// called Save.
Console.WriteLine("Lost levels saved before: \"" + PlayerPrefs.GetString("LEVEL_LOSE", "") + "\"");
LevelBooster.LevelLose(1, 3);
LevelBooster.LevelLose(2, 5);
// The second loss of 2_5 is stored only once.
LevelBooster.LevelLose(2, 5);
Console.WriteLine("Lost 1_3 and 2_5 (twice): \"" + PlayerPrefs.GetString("LEVEL_LOSE", "") + "\"");
LevelBooster.LevelWin(1, 3);
Console.WriteLine("Won 1_3: \"" + PlayerPrefs.GetString("LEVEL_LOSE", "") + "\", IsPreviousLost 1_3 " + LevelBooster.IsPreviousLost(1, 3) + ", 2_5 " + LevelBooster.IsPreviousLost(2, 5));

// The test expects every access to return the same loaded asset.
var config = ChallengesConfig.instance;
Console.WriteLine($"Challenges: kills {config.Kilcist.KilsColl}, coins {config.Kilcist.CoinsColl}, flips {config.Kilcist.SaltoColl}, distance {config.Kilcist.DistansMetr}, cubes {config.Kilcist.CubkiColl}; " +
    $"coefficients {config.Coefficient.LocationCoeff}/{config.Coefficient.WeeklyCoeff}/{config.Coefficient.MonthCoeff}; " +
    $"rewards coins {config.reward.Coins}, fuel {config.reward.Fuel}, spins {config.reward.Spins}, weekly {config.reward.CoinsW}, monthly {config.reward.CoinsM}; same instance {ReferenceEquals(config, ChallengesConfig.instance)}");
