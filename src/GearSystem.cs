/*
 * Exposes the gear lever slider through a static Instance set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class GearSystem : MonoBehaviour
{
    public static GearSystem Instance;
    public Slider gearSlider;

    void Awake()
    {
        Instance = this;
    }
}
