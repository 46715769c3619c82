using UnityEngine;
using UnityEngine.UI;
public class Drogntouch : MonoBehaviour {
    public GameObject canials;
    public GameObject Drangon;
    public bool hitfps;
    public Text drognte;
    Vector3 oldposition;
    float start;
	// Use this for initialization
	void Start () {
        oldposition = canials.transform.position;       
        start = Time.time;
	}
    // Update is called once per frame
    void Update () {
        
        // start is set once in Start, so the panel slides from x = 200 to its own position over one second.
        canials.transform.position = new Vector3(Mathf.Lerp(200.0f, oldposition.x, Time.time - start), oldposition.y, oldposition.z);
      
        // Enter closes the dialogue and from then on the dragon replays its attack animation every
        // frame.
        if (Input.GetKeyDown(KeyCode.Return) == true)
        {
            canials.SetActive(false);
            hitfps = true;
        }
        if (hitfps == true)
        {
            Drangon.GetComponent<Animation>().Play("attack 1");
        }
    }
    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
        print("龙函数");
        if (hit.gameObject == Drangon)
        {
            print("撞上龙");
            canials.SetActive(true);
            drognte.text = "我是岛上的守护者，你已经突破了岛上的试炼，\n剩下的就是把船底补上对吗，打败我我就告诉你如何补上船底。";
        }
    }
}
