/*
 * Completes a drop-off when the player's ship sits fully inside this trigger. The "ShipFront" and
 * "ShipBack" colliders each set a flag on entry and clear it on exit, and ParkCheck acts once both
 * flags are set.
 */
using UnityEngine;

public class ParkAtDropScript : MonoBehaviour
{
    Rigidbody my_ship;
    bool ShipFront, ShipBack;

   public void Start()
    {
        // The first object tagged "Vehicle" supplies the rigidbody that ParkCheck freezes.
        my_ship = GameObject.FindGameObjectWithTag("Vehicle").gameObject.GetComponent<Rigidbody>();
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.name == "ShipBack")
        {
            ShipBack = true;

        }
        if (other.gameObject.name == "ShipFront")
        {
            ShipFront = true;
        }

        // Running the check after every entry means it fires on whichever end of the ship arrives
        // second.
        ParkCheck();
    }

    void OnTriggerExit(Collider other)
    {
        // Leaving clears the flag, so a ship that backs out must bring that end back in before
        // parking counts.
        if (other.gameObject.name == "ShipBack")
        {
            ShipBack = false;
            Debug.Log("shipBack Exit");
        }
        if (other.gameObject.name == "ShipFront")
        {
            ShipFront = false;
            Debug.Log("shipBack Exit");
        }
    }
    public void ParkCheck()
    {
        // The ship is frozen and the result depends on stars: passengers drop off and the level
        // completes, otherwise the level fails. The collider then turns off so this runs once.
        if (ShipFront && ShipBack)
        {
            my_ship.isKinematic = true;
            ShipController.shallowWater = true;
            GameManager.Instance.MyCarGui_Go();
            if (GameManager.AllStarsCollected == true)
            {
                ShipResponse.Instance.Call_PassengersToDrop();
                StaticVariables.sv_levelComplete = true;
            }
            else
            {
                StaticVariables.sv_levelFailed = true;
                GameManager.Instance.LevelFail();
            }
            GetComponent<BoxCollider>().enabled = false;

        }
    }

}
