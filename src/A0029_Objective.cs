/*
 * A tappable objective card. ShowObjective plays its intro animation and allows a press 0.75
 * seconds later. A press shakes the card, and the release that follows plays the exit animation
 * and tells Pettson to interrupt and move out. EnableDetachedComponents makes every detached
 * component in the scene, and the Lever, clickable.
 */
using UnityEngine;
using System.Collections;

public class A0029_Objective : A0029_UserInputHandler
{
    /// <summary>
    /// clickable permits a press, and clicked ties that press to the next release, so each showing
    /// reacts only once.
    /// </summary>
    private bool clickable = false;
    private bool clicked = false;

    private A0029_Pettson pettson;

	// Use this for initialization
	void Start () 
    {
        pettson = GameObject.Find("Pettson").GetComponent<A0029_Pettson>();
	}

    public void ShowObjective()
    {
        StartCoroutine( ShowObjectiveRoutine() );
    }

    public override void OnPress(Vector3 pressPos)
    {
        if (clickable)
        {
            iTween.ShakeRotation(gameObject, Vector3.one * 5, 0.3f);
            clickable = false;
            clicked = true;
        }
    }

    public override void OnRelease()
    {
        if (clicked)
        {
            clicked = false;
            animation.Play("ObjectiveOut");
            
            pettson.InterruptAndMoveOut();
        }
    }

    private IEnumerator ShowObjectiveRoutine()
    {
        animation.Play("ObjectiveIn");
        yield return new WaitForSeconds(0.75f);
        clickable = true;
    }

    public void EnableDetachedComponents () {
        A0029_DetachedComponent[] detachedComponents = (A0029_DetachedComponent[])FindObjectsOfType(typeof(A0029_DetachedComponent));
        foreach (A0029_DetachedComponent comp in detachedComponents) {
            comp.MakeClickable(true);
        }

        A0029_Lever lever = GameObject.Find("Lever").GetComponent<A0029_Lever>();
        lever.MakeClickable(true);
    }
}
