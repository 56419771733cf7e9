using UnityEngine;

// Script present on every collectible
public class Boosts : MonoBehaviour
{
    // Contains the type of the collectible
    public enum enBoost
    {
        Coin,
        Health,
        Nitro,
        Rocket,

    }

    // Contains the type of the current collectible
    public enBoost BoostType;

    // Contains the value of the current collectible
    public float Cost;

    // Called when the collectible enters a trigger
    public void OnTriggerEnter2D(Collider2D coll)
    {
        // If it's the player
        if (coll.gameObject.CompareTag("CarMainChild"))
        {
            // Called when the item is activated
            Activate();
        }
    }

    // Use this for initialization
    public void Start()
    {
        // Registers this collectible's transform with the shadow pool, passing 0.75 as its value.
        ShadowPool.Add(transform, 0.75f);
    }

    // Called when the item is activated
    public void Activate()
    {
        // Disables the collider
        GetComponent<Collider2D>().enabled = false;
        // Hands the item to the race manager once the race has started
        if (RaceManager.instance.isStarted)
            RaceManager.instance.AddBoost(BoostType, Cost, transform);

    }
}
