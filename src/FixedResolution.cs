using UnityEngine;

[AddComponentMenu("Resolution/FixedResolution")]
public class FixedResolution : MonoBehaviour
{
    void Awake()
    {
        float _orthographicSize = 384f * Screen.height / Screen.width;
        camera.orthographicSize = Mathf.Round(_orthographicSize);
    }
}
