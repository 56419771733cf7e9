/*
 * Replaces the contents of UI Text objects with localized words. The current text of each listed
 * Text is used as a key into the current language dictionary, which comes from the localization
 * manager. Awake fills the dictionary through Refresh before Start translates the texts, so the
 * lookups in Start have data to use. A text keeps its original content when its key is missing or
 * maps to an empty word.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class interfacesLocalizator : MonoBehaviour {
    public List<Text> textsToLocalize = new List<Text>();

    public string MoreGames;
    public string Pause;
    public string Resume;
    public string Levels;
    public string Restart;
    public string Next;
    public string Victory;
    public string Defeat;
    public string Go;
    public string Go123;
    public string LevelNum;

    public string EGYPT;
    public string POMPEI;
    public string ANTARCTICA;
    public string TRANSYLVANIA;
    public string NEMEZIDA;

    public string WinTheRace;
    public string Collected;
    public string Kills;
    public string Total;
    public string Goals;

    public string CoinsMission;
    public string KillsMission;
    public string FlipsMission;
    public string TimeMission;
    public string RamMission;
    public string ObstaclesMission;
    public string KillBossMission;
    public string PlaceMission;

    private Dictionary<string, string> database;

    public string GetWord(string key)
    {
        string word = string.Empty;

        // A missing key returns an empty string and logs the key instead of throwing.
        if (database.TryGetValue(key, out word))
        {

        }
        else
        {
            word = string.Empty;
            Debug.Log("Localization data base isn't contains key \"" + key + "\"");
        }

        return word;
    }

    void Awake()
    {
        Refresh();
    }

    public void Refresh()
    {
        // This only swaps the cached dictionary; texts already replaced in Start are not changed
        // by this call.
        database = SmartLocalization.LocalizationManagerMTC.instance.currentlyLanguageDatabase;
    }

    // Use this for initialization
    void Start()
    {
        textsToLocalize.ForEach(t =>
            {
                string val = GetWord(t.text);
                if (!string.IsNullOrEmpty(val))
                {
                    t.text = val;
                }
            });
    }
}
