/*
 * A pressable sprite button: a press shrinks the sprite to 0.85, and a release grows it back to 1.
 * Only when that grow tween finishes are the registered click callbacks invoked, and only if the
 * press ended with a release rather than an exit. On Android and iOS, presses arrive as
 * OnMouseDown messages from the raycasting OnMouseDown component, and Update tracks the held touch
 * against a screen rectangle. The static ButtonInfo state lets one button be held at a time and
 * blocks new presses until the release tween completes. On other platforms Unity's own mouse
 * messages drive press, exit and release.
 */
using UnityEngine;
using System.Collections.Generic;

public class Button : MonoBehaviour
{
    private GameObject button;
    private float scaleValue, timeValue;
    private bool isButtonClick, isClicked;
    private Rect buttonRect;
    private List<System.Action<Button>> clickEvents;
    private exSprite buttonSprite;
    private BoxCollider _collider;
    private Transform _transform;

    private void Awake()
    {
        button = gameObject;
        buttonSprite = GetComponent<exSprite>();
        clickEvents = new List<System.Action<Button>>();
        _collider = collider as BoxCollider;
        _transform = transform;
        // The rectangle is built 0.1 s later, so until then buttonRect is all zeros and any Moved
        // touch counts as outside.
        Invoke("getRect",0.1f);
    }

    private void Start()
    {
        scaleValue = 1.0f;
        isButtonClick = false;
        isClicked = false;
    }

    private void getRect()
    {
        // Maps the collider's world bounds to pixels by scaling by Utils.ScreenRatio and adding
        // half the screen. For example, x 0, centre 0, size 100, ratio 1 and width 800 give x 350
        // and width 100. The rectangle is not recomputed if the button moves later.
        buttonRect = new Rect((_transform.position.x + _collider.center.x - _collider.size.x / 2) * Utils.ScreenRatio + Screen.width / 2, (_transform.position.y + _collider.center.y - _collider.size.y / 2) * Utils.ScreenRatio + Screen.height / 2, _collider.size.x * Utils.ScreenRatio, _collider.size.y * Utils.ScreenRatio);
    }

    private void Update()
    {
        // Only the button that claimed the lock follows the first touch.
        if (ButtonInfo.CurrentButton == button)
        {
            //Touch the screen
            if (Input.touches.Length > 0)
            {
                Touch touch = Input.touches[0];

                if (touch.phase == TouchPhase.Moved)
                {
                    // Dragging outside the rectangle cancels the press, so no click is fired.
                    if (touch.position.x < buttonRect.x || touch.position.x > buttonRect.xMax || touch.position.y < buttonRect.y || touch.position.y > buttonRect.yMax)
                    {
                        ButtonInfo.CurrentButton = null;
                        OnTouchExit();
                    }                    
                }

                if (touch.phase == TouchPhase.Ended)
                {
                    OnTouchUp();
                }

                if (touch.phase == TouchPhase.Canceled)
                {
                    ButtonInfo.CurrentButton = null;
                    OnTouchExit();
                }
            }
        }
    }

    #region Click events

    /// <summary>
    /// Each callback receives this button, and one added twice runs twice.
    /// </summary>
    public void AddClickEvent(System.Action<Button> clickEvent)
    {
        clickEvents.Add(clickEvent);
    }

    private void triggerEvent(List<System.Action<Button>> _events)
    {
        foreach (System.Action<Button> _event in _events)
        {
            _event(this);
        }
    }

    #endregion Click events

    public void OnMouseDown()
    {
        // Ignores the press while another button is held or a release tween is pending; otherwise
        // it claims the lock.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (ButtonInfo.CurrentButton || !ButtonInfo.ClickAble)
            {
                return;
            }
            else
            {
                ButtonInfo.ClickAble = false;
                ButtonInfo.CurrentButton = this.gameObject;
            }
        }

        isButtonClick = true;
        ScaleDown();
    }

    /// <summary>
    /// On mobile, Update handles exit and release instead.
    /// </summary>
    private void OnMouseExit()
    {
        if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            OnTouchExit();
        }
    }

    private void OnMouseUp()
    {
        if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
        {
            OnTouchUp();
        }
    }

    private void OnTouchExit()
    {
        // Does nothing unless a press is active.
        if (isButtonClick)
        {
            ButtonInfo.CurrentButton= null;
            isButtonClick = false;
            ScaleUp();
        }
    }

    private void OnTouchUp()
    {
        // With no active press, no ScaleUp reaches CheckClick, so presses are re-enabled here.
        ButtonInfo.CurrentButton = null;
        
        if (isButtonClick)
        {
            isClicked = true;
            isButtonClick = false;
            ScaleUp();
        }
        else
        {
            ButtonInfo.ClickAble = true;
        }        
    }

    private void ScaleDown()
    {
        // Starts from the current scale so a tween already running continues smoothly;
        // ignoretimescale keeps it running when time is paused.
        iTween.ValueTo(button, iTween.Hash("from", scaleValue, "to", 0.85f, "time", 0.15f, "onupdate", "UpdateScale", "easetype", "easeoutquart", "ignoretimescale", true));
    }

    private void ScaleUp()
    {
        iTween.ValueTo(button, iTween.Hash("from", 0.85f, "to", 1f, "time", 0.15f, "onupdate", "UpdateScale", "oncomplete", "CheckClick", "easetype", "easeoutquart", "ignoretimescale", true));
    }

    private void UpdateScale(float _updatedValue)
    {
        scaleValue = _updatedValue;
        buttonSprite.scale = Vector2.one * _updatedValue;
    }

    /// <summary>
    /// Runs after every ScaleUp, from either an exit or a release, but fires callbacks only after a
    /// release.
    /// </summary>
    private void CheckClick()
    {
        ButtonInfo.ClickAble = true;
        if (isClicked)
        {
            isClicked = false;
            triggerEvent(clickEvents);
        }
    }
}
