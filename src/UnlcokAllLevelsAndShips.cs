/*
 * A popup that alternates between offering all levels and all ships on each show, then buys the
 * product matching its own title text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class UnlcokAllLevelsAndShips : MonoBehaviour
{
    public Text Tittle;
    
    /// <summary>
    /// This is static, so the alternation is shared across instances; 0 means the levels offer
    /// comes next.
    /// </summary>
    static         int nextOffer = 0;

    public static UnlcokAllLevelsAndShips Instance = null;

    

    void Awake()
    {
        Instance = this;
        HideUnlockPopup();

    }


    // Start is called before the first frame update
    void Start()
    {
    }

    
   

    /// <summary>
    /// The Msg argument is always overwritten by the alternation.
    /// </summary>
    public void ShowUnlockPopup(string Msg = "Unlock All Levels")
    {
        if (nextOffer == 0)
        {
            Msg = "Unlock All Levels";
            nextOffer = nextOffer + 1;
        }
        else
        {
            Msg = "Unlock All Ships";
            nextOffer = 0;
        }



        this.gameObject.SetActive(true);
        Tittle.text = Msg;
    }

    public void HideUnlockPopup()
    {
        this.gameObject.SetActive(false);
    }

    public void UnlockProduct()
    {

        // Levels maps to product 0 and Ships to 1; any other title buys nothing.
        if (Tittle.text.Contains("Levels"))
        {
            Purchaser.Instance.BuyProductID(0);

        }
        else if (Tittle.text.Contains("Ships"))
        {
            Purchaser.Instance.BuyProductID(1);
        }

    }

}
