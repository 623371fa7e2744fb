/*
 * Provides three actions that take no arguments: play the first animation of a child packed
 * sprite, play the click clip through an added audio source, or destroy this object.
 */
using UnityEngine;

public class A0029_LockAnimationEvents : MonoBehaviour {

    public AudioClip click;

    private PackedSprite sparkleSprite;

    void Awake()
    {
        sparkleSprite = this.GetComponentInChildren<PackedSprite>();
    }

    public void Sparkle () 
    {
        sparkleSprite.PlayAnim(0);
    }
    public void SelfDestruct()
    {
        Destroy(this.gameObject);
    }
    public void PlayClickSound()
    {
        this.gameObject.AddComponent<AudioSource>();
        audio.clip = click;
        audio.Play();
    }
}
