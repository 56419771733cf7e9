/*
 * A ScriptableObject that holds challenge tuning values in three serializable groups: counts,
 * coefficients and rewards. The instance property loads the asset named "ChallengesConfig" from a
 * Resources folder on first access and caches it in a static field, so later calls return the same
 * object.
 */
using System;
using UnityEngine;

public class ChallengesConfig : ScriptableObject

{
[Serializable]
public class Currency
	{
		public int SaltoColl;
		public int KilsColl;
		public int CoinsColl;
		public int DistansMetr;
        public int CubkiColl;
	}
    [Serializable]
    public class coeff
    {
        public float LocationCoeff;
        public float WeeklyCoeff;
        public float MonthCoeff;
    }

    [Serializable]
    public class Reward
    {

        public float Coins;
        public float Fuel;
        public float Spins;

        public float CoinsW;
        public float CoinsM;
    }
    private const string ISNSettingsAssetName = "ChallengesConfig";

    private const string ISNSettingsPath = "Resources";

    private const string ISNSettingsAssetExtension = ".asset";

    private static ChallengesConfig _instance = null;


    public Currency Kilcist;
    public coeff Coefficient;
    public Reward reward;

    public static ChallengesConfig instance
    {
        get
        {
            if(_instance == null)
            {
                _instance =  Resources.Load(ISNSettingsAssetName) as ChallengesConfig;
                if(_instance == null)
                {
                    // If no asset is found, an in-memory instance with default zero or null fields
                    // is created and cached in its place.
                    _instance = ChallengesConfig.CreateInstance<ChallengesConfig>();
                }
            }
            return _instance;
        }
    }

}
