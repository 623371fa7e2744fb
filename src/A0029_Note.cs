/*
 * Helpers for notes: one shows a child Note sprite chosen by prefix plus id, the other unlocks a
 * note under the Notes object after a delay.
 */
using UnityEngine;
using System.Collections;

public class A0029_Note : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void UpdateNote(Transform noteParent, string pre, int id)
	{
		
		Transform note = noteParent.transform.FindChild("Note");
		
		exSprite noteSprite = note.GetComponent<exSprite>();
		noteSprite.renderer.enabled = true;
		
		// The atlas entry name is the prefix followed by the number, so prefix "note" and id 3
		// look up "note3".
		noteSprite.SetSprite(noteSprite.atlas, noteSprite.atlas.GetIndexByName(pre + id));
		
	}

    public void UnlockNoteDelay(int inventionid, float seconds)
    {
        // Only ids up to 7 in the lite version, or up to 25 otherwise, start an unlock; other ids
        // are ignored.
        if (A0029_Settings.appType == A0029_AppsType.LiteVersion)
        {
            if (inventionid <= 7)
                StartCoroutine(UnlockNote(inventionid, seconds));
        }
        else
        {
            if (inventionid <= 25)
                StartCoroutine(UnlockNote(inventionid, seconds));
        }
    }

    private IEnumerator UnlockNote(int inventionId, float seconds)
    {
        yield return new WaitForSeconds(seconds);

        GameObject notes = GameObject.Find("Notes");
        Transform note = notes.transform.FindChild(inventionId.ToString());

        GUI_Lock guiLock = note.GetComponentInChildren<GUI_Lock>();
        guiLock.Lock(false, true);
    }
}
