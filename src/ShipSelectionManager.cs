using UnityEngine;

public class ShipSelectionManager : MonoBehaviour
{
    public static bool IsFrom_ShipSel;

    /// <summary>
    /// The ship-select screen's store button: the menu opens on the store, and the store's back
    /// button returns here.
    /// </summary>
    public void Store_Click()
    {
        IsFrom_ShipSel = true;
        StaticVariables.sv_goToStore = true;
        StaticVariables.sv_LoadScene = "Menu";
        Application.LoadLevel("Loading");
    }
}
