/*
 * On Android and iOS, while presses are allowed, sends OnMouseDown to the object hit by a ray from
 * the first touch's starting point.
 */
using UnityEngine;

public class OnMouseDown : MonoBehaviour
{
    // Update is called once per frame
    private void Update()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (ButtonInfo.ClickAble)
            {
                RaycastHit hit = new RaycastHit();
                if (Input.touches.Length > 0)
                {
                    Touch touch = Input.touches[0];
                    if (touch.phase == TouchPhase.Began)
                    {
                        Ray ray = camera.ScreenPointToRay(touch.position);
                        if (Physics.Raycast(ray, out hit))
                        {
                            // Button.OnMouseDown then claims the lock, which stops further
                            // raycasts until the release.
                            hit.transform.gameObject.SendMessage("OnMouseDown");
                        }
                    }
                }
            }
        }
    }
}
