/*
 * Copies the pickup count from AiCominikeshun into talkstart each frame. When the controller hits
 * npcs, the NPC turns to face the player, talkblue appears, and the line shown is picked by that
 * count from 0 to 4. Enter hides talkblue.
 */
using UnityEngine;
using UnityEngine.UI;
public class NPCTalk : MonoBehaviour {
    public GameObject npcs;
    int talkstart;
	// Use this for initialization
	void Start () {
        // The NPC's starting rotation is captured once here and restored on later non-NPC hits.
        old = npcs.transform.eulerAngles;
    }
    // Update is called once per frame
    public GameObject talkblue;
    public Text talking;
    public Vector3 old;
    void Update () {
        print("小女孩" );
        
        talkstart = gameObject.GetComponent<AiCominikeshun>().change;

        if (Input.GetKeyDown(KeyCode.Return) == true)
        {
            talkblue.SetActive(false);
        }     
    }
    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
        print("碰撞NPC");
        if (hit.gameObject == npcs)
        {
            print("npc对话");
            npcs.transform.LookAt(transform);
            talkblue.SetActive(true);
            // A count above 4 matches no case, so the text from the last hit stays.
            switch ( talkstart)
            {
                case 0:
                    print("对话1");
                    talking.text = "我在这里看到过一艘小船，但是它没有电源，怎么办我好想爸爸妈妈(Enter)";
                    break;
                case 1:
                    talking.text = "这里好黑，我们好害怕.";
                    print("对话2");
                    break;
                case 2:
                    talking.text = "剩下两块电池，加油哥哥，不要放弃。" ;
                    break;
                case 3:
                    talking.text = "这里好冷，为什么这里只有我们呐";
                    break;
                case 4:
                    talking.text = "太好了，天亮了。哥哥去找小船带我离开这里吧.";
                    break;
            }
        }
        else
        {
            // Any other hit, such as the ground while walking, turns the NPC back to its saved
            // rotation.
            npcs.transform.eulerAngles = old;
        }
    }

}
