using UnityEngine;

/// <summary>
/// On the camera. Each touch is sent to the object under it as OnTouchDown, OnTouchStay, OnTouchUP
/// or OnTouchExit, the messages BtnPlay answers. An object without them ignores the touch.
/// </summary>
public class TouchInput : MonoBehaviour {

    RaycastHit hit;

	// Update is called once per frame
	void Update () {

        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            Ray ray = Camera.main.ScreenPointToRay(touch.position);

            if (Physics.Raycast(ray, out hit))
            {
                GameObject recipient = hit.transform.gameObject;

                switch (touch.phase)
                {
                    case TouchPhase.Began:
                        recipient.SendMessage("OnTouchDown", SendMessageOptions.DontRequireReceiver);
                        break;
                    case TouchPhase.Moved:
                    case TouchPhase.Stationary:
                        recipient.SendMessage("OnTouchStay", SendMessageOptions.DontRequireReceiver);
                        break;
                    case TouchPhase.Ended:
                        recipient.SendMessage("OnTouchUP", SendMessageOptions.DontRequireReceiver);
                        break;
                    case TouchPhase.Canceled:
                        recipient.SendMessage("OnTouchExit", SendMessageOptions.DontRequireReceiver);
                        break;
                }
            }
        }
	}
}
