using UnityEngine;

[AddComponentMenu("Resolution/SpecialResolution")]
public class SpecialResolution : MonoBehaviour
{
    public Vector2 resolution = new Vector2(768, 1024);

    void Start()
    {
        if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            int _width = (int)Mathf.Round(resolution.x);
            int _height = (int)Mathf.Round(resolution.y);

            PlayerPrefs.SetInt("Screenmanager Resolution Width", _width);
            PlayerPrefs.SetInt("Screenmanager Resolution Height", _height);
        }
    }
}
