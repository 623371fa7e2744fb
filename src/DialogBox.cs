/*
 * DialogBox, NoButton and YesButton are empty components. Button tags itself for GUI and hover
 * input, subscribes to InputManager, and plays PackedSprite animations in response to mouse
 * events.
 */
using UnityEngine;

public class DialogBox : MonoBehaviour
{
}

public class NoButton : MonoBehaviour
{
}

public class YesButton : MonoBehaviour
{
}

public class Button : MonoBehaviour
{
    private PackedSprite packedSprite;
    private void Start()
    {
        // A collider is required so that InputManager's raycast can hit this object.
        if(gameObject.GetComponent<BoxCollider>() == null)
        {
            gameObject.AddComponent<BoxCollider>();
        }
        ITagMaster tagMaster = TagMaster.Instance;
        tagMaster.Tag(gameObject,"gui");
        // Without the "hover" tag, InputManager would raise no hover events for this button.
        tagMaster.Tag(gameObject,"hover");
        InputManager.Instance.ThrowMouseEvent += MouseLogic;
        packedSprite = gameObject.GetComponent<PackedSprite>();
    }

    private void MouseLogic(GameObject triggeringObject, MouseEventType eventType, ButtonType buttonType, RaycastHit hit)
    {
        if(gameObject == triggeringObject)
        {
            if(eventType==MouseEventType.IsClicked)
            {
                // Animation index 1 plays on press, 0 on hover, and 2 on leaving or release.
                packedSprite.PlayAnim(1); 
            }
            if(eventType==MouseEventType.IsHover)
            {
                packedSprite.PlayAnim(0);
            }
            if(eventType==MouseEventType.IsNotHover)
            {
                packedSprite.PlayAnim(2);    
            }
            if(eventType == MouseEventType.IsNotClicked)
            {
                packedSprite.PlayAnim(2);
                MouseClick();
            }
        }
        else
        {
            // A release over any other object, or over nothing, also resets this sprite to
            // animation 2.
            if(eventType==MouseEventType.IsNotClicked)
            {
                packedSprite.PlayAnim(2);
            }    
        }
    }
    private void MouseClick()
    {
        
    }
	private void OnDestroy()
	{
		// Removing the handler stops the persistent InputManager from invoking this button after
		// it is destroyed.
		InputManager.Instance.ThrowMouseEvent -= MouseLogic;
	}
}
