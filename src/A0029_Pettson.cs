using UnityEngine;

public class A0029_Pettson : MonoBehaviour
{
    public void InterruptAndMoveOut()
    {
        if (audio != null)
        {
            audio.Stop();
        }
        animation.Play("PettsonMoveOut");
    }
}
