/*
 * At start, loads the next scene: in Findus mode, one named after the current level cast to an
 * invention ID, otherwise the name stored in settings.
 */
using UnityEngine;

public class A0029_LoadNewScene : MonoBehaviour {

    void Start () 
    {
        if (A0029_Settings.Instance.gameMode == A0029_InventionMode.Findus) 
        {
            Application.LoadLevel(((A0029_InventionID)A0029_LevelManager.Instance.CurrentLevel).ToString());
            
        } else {
            Application.LoadLevel(A0029_Settings.Instance.nextLevelToLoad);
        }
    }
}
