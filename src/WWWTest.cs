using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Test runs as a coroutine and yields the request object, so the response text is logged once the
/// download has finished.
/// </summary>
public class WWWTest : MonoBehaviour {
    // Use this for initialization
    WWW  wwwTest;
	void Start () {
        StartCoroutine(Test());
        Debug.Log("jll");
	}

    IEnumerator Test()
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
