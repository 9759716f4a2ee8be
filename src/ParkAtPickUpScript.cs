/*
 * Pickup version of the drop trigger. Once both ends of the ship are inside, the ship is frozen,
 * its bobbing script is turned off and the passengers are told to climb aboard. The marker's mesh
 * and collider are then switched off so this happens only once.
 */
using UnityEngine;

public class ParkAtPickUpScript : MonoBehaviour {

    Rigidbody my_ship;
    GameObject Bobble;

    bool ShipFront, ShipBack;

    public void Start()
    {
        my_ship = GameObject.FindGameObjectWithTag("Vehicle").gameObject.GetComponent<Rigidbody>();
        // Found by object name, so the scene needs an object called "Bobble" that carries
        // ShipBobble.
        Bobble = GameObject.Find("Bobble").gameObject;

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

        ParkCheck();
    }

    void OnTriggerExit(Collider other)
    {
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
        if (ShipFront && ShipBack)
        {

            my_ship.isKinematic = true;
            Bobble.GetComponent<ShipBobble>().enabled = false;
            ShipResponse.Instance.Call_PassengersToClimb();
            GameManager.Instance.MyCarGui_Go();
            GetComponent<MeshRenderer>().enabled = false;

            GetComponent<BoxCollider>().enabled = false;
        }
    }
}
