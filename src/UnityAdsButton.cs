/*
 * Keeps a UI button disabled until ads are initialized and the serialized placement is ready,
 * polling each frame; clicking it shows that placement.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityAdsButton : MonoBehaviour
{
    [SerializeField] string placementId;

    Button _button;

    void Start()
    {
        _button = GetComponent<Button>();
        if (_button)
        {
            _button.interactable = false;
            _button.onClick.AddListener(ShowAd);
        }
    }

    void Update()
    {
        if (_button == null)
            return;
        // This is rechecked every frame because readiness can change after Start.
        _button.interactable = Advertisement.isInitialized && Advertisement.IsReady(placementId);
    }

    public void ShowAd()
    {
        Advertisement.Show(placementId);
    }
}
