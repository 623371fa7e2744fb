using UnityEngine;

public abstract class A0029_UserInputHandler : MonoBehaviour
{
    void Awake()
    {
        InputManager.Instance.ThrowMouseEvent += MouseLogic;
    }

    void OnDestroy()
    {
        InputManager.Instance.ThrowMouseEvent -= MouseLogic;
    }

    private void MouseLogic(GameObject triggeringObject, MouseEventType eventType, ButtonType buttonType, RaycastHit hit)
    {
        if (eventType == MouseEventType.IsClicked && triggeringObject == gameObject)
        {
            OnPress(hit.point);
        }
        else if (eventType == MouseEventType.IsNotClicked)
        {
            OnRelease();
        }
    }

    public virtual void OnPress(Vector3 pressPos)
    {
    }

    public virtual void OnRelease()
    {
    }
}
