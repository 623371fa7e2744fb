using UnityEngine;

public class A0029_DetachedComponent : MonoBehaviour
{
    public void MakeClickable(bool clickable)
    {
        collider.enabled = clickable;
    }
}
