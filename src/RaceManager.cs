using System.Collections.Generic;
using UnityEngine;

// Keeps the state of the race and the totals of the collectibles picked up in it
public class RaceManager : MonoBehaviour
{
    public static RaceManager instance;

    // Set once the race has started; collectibles count only from then on
    public bool isStarted;

    // Contains the total collected for each type of collectible
    public Dictionary<Boosts.enBoost, float> totals = new Dictionary<Boosts.enBoost, float>();

    void Awake()
    {
        instance = this;
    }

    // Adds the value of a picked item to the total of its type and hides the item
    public void AddBoost(Boosts.enBoost type, float value, Transform item)
    {
        float total;
        totals.TryGetValue(type, out total);
        totals[type] = total + value;
        item.gameObject.SetActive(false);
    }
}
