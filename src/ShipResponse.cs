using UnityEngine;

/// <summary>
/// On the ship: boards the passengers at the pickup and lets them off at the drop.
/// </summary>
public class ShipResponse : MonoBehaviour
{
    public static ShipResponse Instance;

    void Awake()
    {
        Instance = this;
    }

    public void Call_PassengersToClimb()
    {
        PassengersInOut.Instance.GoIntoShip();
        // Passenger i starts walking at i / 3 s and walks 6.75 s.
        Invoke("PassengersAboard", 6.75f + PassengersInOut.Instance.Chars.Length / 3f);
    }

    void PassengersAboard()
    {
        GetComponent<Rigidbody>().isKinematic = false;
        GameManager.Instance.MyCarGui_Come();
    }

    /// <summary>
    /// Delayed, because the drop point marks the level complete only after this returns, and the
    /// passengers are shown again only then.
    /// </summary>
    public void Call_PassengersToDrop()
    {
        Invoke("PassengersOff", 0.5f);
    }

    void PassengersOff()
    {
        PassengersInOut.Instance.BackFromShip();
        // Passenger i starts walking at (2i + 3) / 8 s and walks 6.5 s.
        Invoke("PassengersLanded", 6.5f + (2 * PassengersInOut.Instance.Chars.Length + 1) / 8f);
    }

    void PassengersLanded()
    {
        GameManager.Instance.LevelComplete();
    }
}
