using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Keeps the cursor unlocked every frame so the UI buttons stay clickable even if something else
/// locks it.
/// </summary>
public class buttonscro : MonoBehaviour {
    public GameObject cancels;
    public GameObject imagecancels;
	// Use this for initialization
	void Start () {
        print("按钮点击事件");
    }
	
	// Update is called once per frame
	void Update () {
        Cursor.lockState = CursorLockMode.None;

    }
    public void Click()
    {
        print("点击事件按钮1");
        cancels.SetActive(false);
    }
    public void Clicks()
    {
        print("点击事件按钮2");
        imagecancels.SetActive(false);
    }
}
