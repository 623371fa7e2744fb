using UnityEngine;

public class GUI_Lock : MonoBehaviour
{
    private GUI_LockStatus status = GUI_LockStatus.Locked;

    public GUI_LockStatus Status
    {
        get { return status; }
    }

    public void Lock(bool locked, bool animate)
    {
        status = locked ? GUI_LockStatus.Locked : GUI_LockStatus.Unlocked;
        if (!locked && animate)
        {
            animation.Play();
        }
        else
        {
            renderer.enabled = locked;
        }
    }
}
