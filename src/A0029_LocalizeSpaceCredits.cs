using UnityEngine;

public class A0029_LocalizeSpaceCredits : MonoBehaviour {

    private A0029_Language language = A0029_Language.sv;
    private exSprite sprite;

    public string creditTextureName_de;
    public string creditTextureName_en;
    public string creditTextureName_sv;

	// Use this for initialization
	void Start () {
        if(GameObject.Find("SETTINGS"))
        {
            A0029_Settings A0029_SETTINGS = GameObject.Find("SETTINGS").GetComponent<A0029_Settings>();
            language = A0029_SETTINGS.language;
        }

        sprite = this.GetComponent<exSprite>();

        switch (language)
        {
            case A0029_Language.de: 
                int sprite_index_de = sprite.atlas.GetIndexByName(creditTextureName_de);
                sprite.SetSprite(sprite.atlas, sprite_index_de);
                break;
            case A0029_Language.en:
                int sprite_index_en = sprite.atlas.GetIndexByName(creditTextureName_en);
                sprite.SetSprite(sprite.atlas, sprite_index_en);
                break;
            case A0029_Language.sv:
                int sprite_index_sv = sprite.atlas.GetIndexByName(creditTextureName_sv);
                sprite.SetSprite(sprite.atlas, sprite_index_sv);
                break;
        }
        

	}
}
