/*
 * Outside Android and iOS, writes the chosen resolution, rounded, to the Screenmanager resolution
 * player preference keys.
 */
using UnityEngine;

[AddComponentMenu("Resolution/SpecialResolution")]
public class SpecialResolution : MonoBehaviour
{
    public Vector2 resolution = new Vector2(768, 1024);

    void Start()
    {
        if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            PlayerPrefs.SetInt("Screenmanager Resolution Width", (int)Mathf.Round(resolution.x));
            PlayerPrefs.SetInt("Screenmanager Resolution Height", (int)Mathf.Round(resolution.y));
        }
    }
}
