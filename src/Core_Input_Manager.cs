/*
 * Polls the mouse each frame, raycasts from the main camera, and broadcasts hover changes and
 * left-button press and release through ThrowMouseEvent. Subscribers receive every event and must
 * check the triggering object themselves. Instance creates a persistent manager the first time it
 * is accessed.
 */
using UnityEngine;

public enum MouseEventType : byte
{
    IsClicked,
    IsNotClicked,
    IsHover,
    IsNotHover,
    IsDragged,
    IsNotDragged,
    IsNotValidTrigger
}

public enum MouseStaus
{
    Down,
    Drag,
    Up
}

public enum ButtonType
{
    leftMouse,
    rightMouse,
    none
}

public class InputManager : MonoBehaviour
{
    public delegate void MouseEventHandler(GameObject triggeringObject, MouseEventType eventType, ButtonType buttonType, RaycastHit hit);
    /// <summary>
    /// It starts with an empty delegate, so raising it needs no null check even with no
    /// subscribers.
    /// </summary>
    public event MouseEventHandler ThrowMouseEvent = delegate { };

    private static InputManager instance;
    private MouseStaus mouseStatus = MouseStaus.Up;
    private GameObject hoverObject;

    public static InputManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject inputObject = new GameObject("InputManager");
                DontDestroyOnLoad(inputObject);
                instance = inputObject.AddComponent<InputManager>();
            }
            return instance;
        }
    }

    void Update()
    {
        // When nothing is hit, hitObject stays null, but clicks are still raised with a null
        // object and a default hit.
        RaycastHit hit = new RaycastHit();
        GameObject hitObject = null;
        if (Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {
            hitObject = hit.collider.gameObject;
        }

        // Only objects tagged "hover" through TagMaster produce hover events.
        GameObject hovered = hitObject != null && TagMaster.Instance.GetTags(hitObject).Contains("hover") ? hitObject : null;
        // On a change, IsNotHover goes to the old object before IsHover goes to the new one.
        if (hovered != hoverObject)
        {
            if (hoverObject != null)
            {
                ThrowMouseEvent(hoverObject, MouseEventType.IsNotHover, ButtonType.none, hit);
            }
            hoverObject = hovered;
            if (hovered != null)
            {
                ThrowMouseEvent(hovered, MouseEventType.IsHover, ButtonType.none, hit);
            }
        }

        // mouseStatus gives exactly one IsClicked per press and one IsNotClicked per release. The
        // release goes to whatever is under the pointer at that moment.
        if (Input.GetMouseButton(0) && mouseStatus == MouseStaus.Up)
        {
            mouseStatus = MouseStaus.Down;
            ThrowMouseEvent(hitObject, MouseEventType.IsClicked, ButtonType.leftMouse, hit);
        }
        else if (!Input.GetMouseButton(0) && mouseStatus == MouseStaus.Down)
        {
            mouseStatus = MouseStaus.Up;
            ThrowMouseEvent(hitObject, MouseEventType.IsNotClicked, ButtonType.leftMouse, hit);
        }
    }
}
