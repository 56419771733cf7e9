// A small working replacement for the Smart Localization plug-in: the one manager and the current
// language's database, read from the language data that the game ships in Resources/Localization.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace SmartLocalization
{
    public class LocalizationManagerMTC
    {
        private static LocalizationManagerMTC _instance;

        public static LocalizationManagerMTC instance => _instance ??= new LocalizationManagerMTC();

        public Dictionary<string, string> currentlyLanguageDatabase;

        private LocalizationManagerMTC()
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", "Localization", "en.json");
            currentlyLanguageDatabase = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file));
        }
    }
}
