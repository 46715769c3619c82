/*
 * Trigger zone for the throwing game. When the object tagged "GameController" enters, it enables
 * throwing on "Luncher" and reads havewon from TargetCount on the root. A win shows a success
 * message and turns throwing and sheji off; otherwise sheji and the instructions appear. Leaving
 * turns throwing off and hides both, and Enter hides the message.
 */
using UnityEngine;
using UnityEngine.UI;
public class MetalChange : MonoBehaviour {
    public bool change;
    public GameObject sheji;
    public bool haveed;
    public GameObject message;
    public GameObject textis;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Return) == true)
        {
            message.SetActive(false);
        }

    }
    private void OnTriggerEnter(Collider con)
    {
        print("走入发射区");
        GameObject player = GameObject.FindWithTag("GameController");
        if (con.gameObject == player)
        {
            print("发射");
            GameObject launcher = GameObject.Find("Luncher");
            // Throwing is turned on first and then off again in the same call if the game has
            // already been won.
            launcher.GetComponent<Concut_throw>().canthrow = true;
            // havewon is read only on entry, so a win gained while inside shows no success message
            // until the player enters again.
            haveed = transform.root.GetComponent<TargetCount>().havewon;
            if (haveed == true)
            {
                message.SetActive(true);
                textis.GetComponent<Text>().text = "ぉめでとぅござぃます、任務クリーア";
                launcher.GetComponent<Concut_throw>().canthrow = false;
                



                sheji.SetActive(false);
            }
            if (haveed == false)
            {
                sheji.SetActive(true);
                message.SetActive(true);
                textis.GetComponent<Text>().text = "提示信息:鼠标点击发射椰子！一次性打中目标，打中后请再标靶起来后击打，否则请重新开始。打中三个目标奖励电池(请按Enter键)";
            }
        }
    }
    private void OnTriggerExit(Collider con)
    {
        GameObject player = GameObject.FindWithTag("GameController");
        if (con.gameObject == player)
        {
            GameObject launcher = GameObject.Find("Luncher");
            launcher.GetComponent<Concut_throw>().canthrow = false;
            sheji.SetActive(false);
            message.SetActive(false);
        }
    }
}
