/*
 * Each frame reads the pickup count from the player's AiCominikeshun and shows the matching entry
 * of textures in imaged and of main_texture on chargemeter, so both arrays are indexed from 0
 * upward.
 */
using UnityEngine;
using UnityEngine.UI;

public class PwersUI : MonoBehaviour {
    public Texture[] textures;
    public RawImage imaged;
    int charges;
    public Texture[] main_texture;
	public Renderer chargemeter;
	// Use this for initialization
	void Start () {
        charges=0;	}
	
	// Update is called once per frame
	void Update () {
        GameObject player = GameObject.FindWithTag("GameController");
       charges= player.GetComponent<AiCominikeshun>().change;
        print("数组为" + charges);
        // A count above 4 is reduced by one, e.g. 5 becomes 4.
        if (charges > 4)
        {
            charges = charges - 1;
           
        }
        //电池盒实时
        imaged.texture = textures[charges];
       
         chargemeter.material.mainTexture = main_texture[charges];
    }
}
