using UnityEngine;

public class A0029_Lever : MonoBehaviour
{
    public void MakeClickable(bool clickable)
    {
        collider.enabled = clickable;
    }
}
