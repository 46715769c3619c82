using UnityEngine;
using UnityEngine.SceneManagement;
public class HAjimarus : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Loads the scene named Atama, which must be in the build settings.
    /// </summary>
    public void opengame()
    {
        SceneManager.LoadScene("Atama");
    }
    public void quidgame()
    {
        Application.Quit();
    }

}
