using UnityEngine;

/// <summary>
/// The loading scene: it goes on to the scene named in StaticVariables.sv_LoadScene.
/// </summary>
public class LoadingSceneScript : MonoBehaviour
{
    void Start()
    {
        Application.LoadLevel(StaticVariables.sv_LoadScene);
    }
}
