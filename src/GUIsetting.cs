/*
 * Escape opens a draggable settings window drawn with GUI.Window. Its buttons load or save this
 * object's position in PlayerPrefs, switch fog, enable or disable the "Terrain" AudioSource, close
 * the window or quit. Ctrl+P saves a screenshot. While the application has focus, user32
 * GetCursorPos and SetCursorPos push the cursor 10 pixels back from the left, bottom and right
 * screen edges.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GUIsetting : MonoBehaviour {
    bool windowopen;
    Rect windrect = new Rect(400, 80, 240, 400);
    public bool ck;
    /// <summary>
    /// Two ints in a row, matching the Win32 point layout that GetCursorPos fills.
    /// </summary>
    public struct POINT { public int X; public int Y; }
    [DllImport("user32.dll", EntryPoint = "SetCursorPos")]
    public static extern int SetCursorPos(int x, int y);
    [DllImport("user32.dll", EntryPoint = "GetCursorPos")]
    public static extern bool GetCursorPos(ref POINT point);

    // Use this for initialization
    void Start ()
    {

    }
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape) == true)
        {
            print("按下了esc键");
            windrect = new Rect(400, 80, 240, 400);
            windowopen = true;
             
        }
        // A closed window collapses the rect, so the next Escape restores the default position and
        // size at 400, 80.
        if (windowopen == false)
        {
            windrect=new Rect(0, 0, 0, 0);     
        }
        if ((Input.GetKey(KeyCode.P) == true) && Input.GetKey(KeyCode.LeftControl))
        {
            print("截图");
            ScreenCapture.CaptureScreenshot("screnn.png");
        }
        //鼠标锁机
        if (ck == false)
        {
            if (Input.mousePosition.x < 5)
            {
                POINT point = new POINT();
                if (GetCursorPos(ref point))
                {
                    SetCursorPos(point.X + 10, point.Y);
                }
            }
            // Input.mousePosition counts y up from the bottom, while GetCursorPos counts Y down
            // from the top, so moving away from the bottom edge subtracts from Y.
            if (Input.mousePosition.y < 5)
            {
                POINT point = new POINT();
                if (GetCursorPos(ref point))
                {
                    SetCursorPos(point.X, point.Y - 10);
                }
            }
            if (Input.mousePosition.x > Screen.width - 5)
            {
                POINT point = new POINT();
                if (GetCursorPos(ref point))
                {
                    SetCursorPos(point.X - 10, point.Y);
                }
            }
        }
      
	}
    void OnApplicationFocus(bool focus)
    {
        // ck is true while focus is lost, which stops the edge nudging while another window is
        // active.
        ck = !focus;
    }
    void OnGUI()
    {
        if (windowopen == true)
        {
            print("window=true");
            // GUI.Window returns the dragged rect; storing it keeps the window where the user
            // moved it.
            windrect = GUI.Window(0, windrect, windowContain, "设置窗口");
        }

    }
    public void windowContain(int windowID)
    {
        if (GUI.Button(new Rect(70, 150, 100, 20), "读取进度"))
        {
          playread();
        }
        if (GUI.Button(new Rect(70, 180, 100, 20), "保存进度"))
        {
            playsave();
        }
        if (GUI.Button(new Rect(70, 210, 100, 20), "开启雾效"))
        {
            RenderSettings.fog =true;
        }
        if (GUI.Button(new Rect(70, 240, 100, 20), "关闭雾效"))
        {
            RenderSettings.fog = false;
        }
        if (GUI.Button(new Rect(70, 270, 100, 20), "关闭音乐"))
        {
            GameObject.Find("Terrain").GetComponent<AudioSource>().enabled = false;
        }
        if (GUI.Button(new Rect(70, 300, 100, 20), "播放音乐"))
        {
            GameObject.Find("Terrain").GetComponent<AudioSource>().enabled = true;
        }
        if (GUI.Button(new Rect(70, 330, 100, 20), "关闭窗口"))
        {
            print("退出游戏");
            windowopen = false;
        }
            
        if (GUI.Button(new Rect(70, 360, 100, 20), "退出游戏"))
        {
            Application.Quit();
        }
        // The drag rect is larger than the window, so the whole window works as a drag handle.
        GUI.DragWindow(new Rect(0,0,1000, 1000));
    }
    void playsave()
    {
        PlayerPrefs.SetFloat("play_x", this.gameObject.transform.position.x);
         PlayerPrefs.SetFloat("play_z", this.gameObject.transform.position.z);
         PlayerPrefs.SetFloat("play_y", this.gameObject.transform.position.y);
        PlayerPrefs.Save();

    }
    /// <summary>
    /// Keys that were never saved read as 0, so loading before any save moves the object to the
    /// origin.
    /// </summary>
    void playread()
    {
        float setx = PlayerPrefs.GetFloat("play_x", 0);
        float sety = PlayerPrefs.GetFloat("play_y", 0);
        float setz = PlayerPrefs.GetFloat("play_z", 0);
        transform.position = new Vector3(setx, sety, setz);
    }

}
