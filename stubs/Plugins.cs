// Stand-ins for ex2D's exSprite and exAtlas, SpriteManager 2's PackedSprite and iTween's ShakeRotation.
using System;
using System.Collections;
using UnityEngine;

public class exAtlas
{
    public string[] elementNames = new string[0];
    public int GetIndexByName(string name) { return Array.IndexOf(elementNames, name); }
}

public class exSprite : MonoBehaviour
{
    public exAtlas atlas;
    public int index = -1;
    public void SetSprite(exAtlas atlas, int index) { this.atlas = atlas; this.index = index; }
}

public class PackedSprite : MonoBehaviour
{
    public int playingAnim = -1;
    public void PlayAnim(int index) { playingAnim = index; }
}

public class iTween : MonoBehaviour
{
    public static void ShakeRotation(GameObject target, Vector3 amount, float time)
    {
        target.AddComponent<iTween>().StartCoroutine(Shake(target.transform, amount, time));
    }

    static IEnumerator Shake(Transform target, Vector3 amount, float time)
    {
        Vector3 start = target.eulerAngles;
        for (float end = Time.time + time; Time.time < end; )
        {
            target.eulerAngles = start + amount * (float)(Random.Shared.NextDouble() * 2 - 1);
            yield return null;
        }
        target.eulerAngles = start;
    }
}
