/*
 * When the controller hits SailBoat_A (found once at Start), shows wincan and enables gameCliya,
 * which turns off the player's movement, AiCominikeshun and PwersUI. It then loads the "HAjimaru"
 * scene 3 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class QueneScript : MonoBehaviour {
    GameObject sailboat;
    public GameObject wincan;//通关提示
	// Use this for initialization
	void Start () {
        sailboat = GameObject.Find("SailBoat_A");

    }
	
	// Update is called once per frame
	void Update () {
        
    }
    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.gameObject == sailboat)
        {
            print("游戏结束");
            wincan.SetActive(true);
            GetComponent<gameCliya>().enabled = true;
            StartCoroutine(startend());
            
        }
    }
    IEnumerator startend()
    {
        // The 3-second wait keeps the win message on screen before the scene changes.
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("HAjimaru");
    }
}
