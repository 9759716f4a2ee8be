using UnityEngine;

/// <summary>
/// Rocks the ship gently up and down while enabled.
/// </summary>
public class ShipBobble : MonoBehaviour
{
    public float height = 0.1f;
    public float speed = 0.2f;
    float startY;

    void Start()
    {
        startY = transform.localPosition.y;
    }

    void Update()
    {
        Vector3 position = transform.localPosition;
        position.y = startY + Mathf.PingPong(Time.time * speed, height);
        transform.localPosition = position;
    }
}
