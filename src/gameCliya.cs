using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
/// <summary>
/// Freezes the player on the win screen by disabling movement, battery and meter scripts every
/// frame; Escape quits.
/// </summary>
public class gameCliya : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        gameObject.GetComponent<AiCominikeshun>().enabled = false ;
        gameObject.GetComponent<FirstPersonController>().enabled=false;
        gameObject.GetComponent<PwersUI>().enabled=false;
        
        if (Input.GetKeyDown(KeyCode.Escape)==true)
        {
            Application.Quit();
        }
    }
}
