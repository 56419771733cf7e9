/*
 * Records which levels the player has lost, stored in PlayerPrefs as one string of "pack_level"
 * entries joined by "|". LevelLose adds an entry, LevelWin removes it and IsPreviousLost checks
 * for it. All three read the current list through LostLevels, so the stored string is the only
 * state they share.
 */
using System;
using UnityEngine;

public static class LevelBooster
{
    private static string KEY = "LEVEL_LOSE";

    private static readonly string separator = "|";

    public static void LevelLose(int pack, int level)
    {
        string[] currentls = LostLevels();
        // This lookup avoids duplicates, for example losing pack 2 level 5 twice stores "2_5" only
        // once.
        string haslevel = Array.Find(LostLevels(), s => s.Equals(string.Format("{0}_{1}", pack, level)));

        if (string.IsNullOrEmpty(haslevel))
        {
            Array.Resize(ref currentls, currentls.Length + 1);
            currentls[currentls.Length - 1] = string.Format("{0}_{1}", pack, level);
            string save = string.Join(separator, currentls);

            PlayerPrefs.SetString(KEY, save);
            PlayerPrefs.Save();
        }
    }

    public static void LevelWin(int pack, int level)
    {
        string[] currentls = LostLevels();
        string hasLevel = Array.Find(LostLevels(), s => s.Equals(string.Format("{0}_{1}", pack, level)));

        if (!string.IsNullOrEmpty(hasLevel))
        {
            System.Collections.Generic.List<string> levs = new System.Collections.Generic.List<string>();
            Array.ForEach(currentls, val => { levs.Add(val); });
            // Every matching entry is dropped, for example "1_3|2_5" becomes "1_3" after winning
            // pack 2 level 5.
            levs.RemoveAll(lev => lev.Equals(hasLevel));
            string save = string.Join(separator, levs.ToArray());

            PlayerPrefs.SetString(KEY, save);
            PlayerPrefs.Save();
        }
    }
    
    public static bool IsPreviousLost(int pack, int level)
    {
        bool hasBreak = false;

        string hasLevel = Array.Find(LostLevels(), s => s.Equals(string.Format("{0}_{1}", pack, level)));

        if (!string.IsNullOrEmpty(hasLevel))
        {
            hasBreak = true;
        }

        return hasBreak;
    }

    private static string[] LostLevels()
    {
        string save = PlayerPrefs.GetString(KEY, string.Empty);
        // With RemoveEmptyEntries, a missing or empty key yields an empty array instead of one
        // blank entry, so a first loss is saved as just "pack_level".
        return save.Split(new string[] { separator }, System.StringSplitOptions.RemoveEmptyEntries);
    }
}
