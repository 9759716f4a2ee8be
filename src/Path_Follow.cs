using UnityEngine;

/// <summary>
/// On the ship: counts the route markers passed in order. Each one lights the next, and the last
/// collects all the stars.
/// </summary>
public class Path_Follow : MonoBehaviour
{
    public static Path_Follow PathRefScript;
    public int PathNumber;

    void Awake()
    {
        PathRefScript = this;
    }

    void OnTriggerEnter(Collider Cold)
    {
        if (Cold.gameObject.tag == "Path" && Cold.gameObject.name == "Path" + (PathNumber + 1))
        {
            PathNumber++;
            PathGlowOn.PathGlowScript.NextPath();
            if (PathNumber == PathGlowOn.PathGlowScript.pathArray.Length)
            {
                GameManager.AllStarsCollected = true;
            }
        }
    }
}
