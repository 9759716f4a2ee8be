using UnityEngine;

/// <summary>
/// On other ships and obstacles: the level fails when a part of the player's ship enters.
/// </summary>
public class Trig_LC : MonoBehaviour
{
    public static bool IsHit;

    void OnTriggerEnter(Collider Cold)
    {
        if ((Cold.gameObject.name == "ShipFront" || Cold.gameObject.name == "ShipBack")
            && !StaticVariables.sv_levelComplete && !StaticVariables.sv_levelFailed)
        {
            IsHit = true;
            StaticVariables.sv_levelFailed = true;
            GameManager.Instance.LevelFail();
        }
    }
}
