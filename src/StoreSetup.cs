/*
 * Each time the object is enabled, fills five store labels with the text saved in PlayerPrefs
 * under the ids of products 2 to 6, and shows "BUY" when nothing is saved. It also forwards
 * purchase requests for those same indices to Purchaser.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreSetup : MonoBehaviour
{
    public Text Txt1;
    public Text Txt2;
    public Text Txt3;
    public Text Txt4;
    public Text Txt5;


    void OnEnable()
    {
        // The product id, converted to a string, serves as the key. The labels change only here,
        // so saved text appears only after the object is enabled again.
        Txt1.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[2].id.ToString(), "BUY");
        Txt2.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[3].id.ToString(), "BUY");
        Txt3.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[4].id.ToString(), "BUY");
        Txt4.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[5].id.ToString(), "BUY");
        Txt5.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[6].id.ToString(), "BUY");
    }

    /// <summary>
    /// Only indices 2 through 6 reach Purchaser. Any other N, such as 0 or 1, is ignored.
    /// </summary>
    public void Puchase_Check(int N)
    {
        switch (N)
        {
            case 2:
                Purchaser.Instance.BuyProductID(N);
                break;
            case 3:
                Purchaser.Instance.BuyProductID(N);
                break;
            case 4:
                Purchaser.Instance.BuyProductID(N);
                break;
            case 5:
                Purchaser.Instance.BuyProductID(N);
                break;
            case 6:
                Purchaser.Instance.BuyProductID(N);
                break;
            default:
                break;
        }
    }
}
