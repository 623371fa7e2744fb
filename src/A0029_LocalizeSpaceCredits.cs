/*
 * Swaps this object's credits sprite for the one that matches the game language, looking up the
 * atlas index by the texture name set for that language.
 */
using UnityEngine;

public class A0029_LocalizeSpaceCredits : MonoBehaviour {

    /// <summary>
    /// Swedish is used when the scene has no SETTINGS object.
    /// </summary>
    private A0029_Language language = A0029_Language.sv;
    private exSprite sprite;

    public string creditTextureName_de;
    public string creditTextureName_en;
    public string creditTextureName_sv;

	// Use this for initialization
	void Start () {
        if(GameObject.Find("SETTINGS"))
        {
            language = GameObject.Find("SETTINGS").GetComponent<A0029_Settings>().language;
        }

        sprite = this.GetComponent<exSprite>();

        // Only these three languages change the sprite; any other value leaves the sprite as it
        // was.
        switch (language)
        {
            case A0029_Language.de: 
                sprite.SetSprite(sprite.atlas, sprite.atlas.GetIndexByName(creditTextureName_de));
                break;
            case A0029_Language.en:
                sprite.SetSprite(sprite.atlas, sprite.atlas.GetIndexByName(creditTextureName_en));
                break;
            case A0029_Language.sv:
                sprite.SetSprite(sprite.atlas, sprite.atlas.GetIndexByName(creditTextureName_sv));
                break;
        }
        

	}
}
