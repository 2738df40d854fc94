/*
 * Keeps the camera's visible width at 768 world units for any aspect ratio.
 */
using UnityEngine;

[AddComponentMenu("Resolution/FixedResolution")]
public class FixedResolution : MonoBehaviour
{
    void Awake()
    {
        camera.orthographicSize = Mathf.Round(384f * Screen.height / Screen.width);
    }
}
