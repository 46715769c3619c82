using UnityEngine;

public class AIGUI : MonoBehaviour {
    Rect Winarea = new Rect(200, 400, 100, 50);
    public GameObject cancelAI;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Pressing F moves the box off screen with zero size rather than disabling the component, and
    /// shows cancelAI.
    /// </summary>
    private void OnGUI()
    {
        GUI.Box(Winarea, "按F键对话");
        if (Input.GetKey(KeyCode.F)==true)
        {     
            cancelAI.SetActive(true);
            Winarea = new Rect(Screen.width + 100, Screen.height + 100, 0, 0);
        }
    }
}
