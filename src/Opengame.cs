using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Enter loads the scene named Terrionfirst.
/// </summary>
public class Opengame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Return) == true)
        {
            SceneManager.LoadScene("Terrionfirst");
        }
    }
}
