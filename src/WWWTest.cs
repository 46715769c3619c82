using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Test yields the request object, so whoever iterates it waits for the download to finish before
/// the response text is logged.
/// </summary>
public class WWWTest : MonoBehaviour {
    // Use this for initialization
    WWW  wwwTest;
	void Start () {
        Test();
        Debug.Log("jll");
	}

    IEnumerable Test()
    {
        Debug.Log("jll");
        wwwTest = new WWW("http://game-server.example/get_person_info.php?userid=xxx");
        yield return wwwTest;
        Debug.Log(wwwTest.text); 
    }
	// Update is called once per frame
	void Update () {
	}
}
