/*
 * Counts in change how many objects tagged "pow" the player has triggered, and uses that count to
 * gate the door tagged "playerDoor". At four, touching the door opens it with door_open_sound and
 * clip "Idl1" and turns pointl green, and Update shuts it again after door_open_time seconds.
 * Below four, a hint canvas shows for three seconds. Contact with the "AIZERO" object enables the
 * AIGUI component, and touching Superpow finishes the power task. PwersUI and NPCTalk read change,
 * MatchFire reads aitalk and Araware, and MatchFire sets aitalk.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AiCominikeshun : MonoBehaviour
{
    bool opendoor;
    float doortimer;
    GameObject currentdoor;
    public float door_open_time = 3.0f;
    public AudioClip door_open_sound;
    public AudioClip door_shut_sound;
    /// <summary>
    /// PwersUI uses change as an index into its texture arrays, and NPCTalk uses it to pick a
    /// dialogue case.
    /// </summary>
    public int change;
    public AudioClip clip;
    bool power1;
    bool dian;
    public GameObject spower;
    public float timeslip;
    public Light pointl;
    public GameObject canves;
    bool doormessage;
    float doormessagetimer;
    public GameObject Superpow;
    public Text powemessage;
    public GameObject powful;
    public GameObject imageninnmu;
    public bool Araware;
    float timelnto;
    public bool pawashi;
    public bool aitalk;
    // Use this for initialization
    void Start()
    {
        opendoor = false;
        // The door is looked up once here, so the door logic only ever handles the object that
        // carries the tag at start.
        currentdoor = GameObject.FindWithTag("playerDoor");
        dian = false;
        change = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Once all four pickups are in, each frame destroys the first remaining "pow" object that
        // FindWithTag returns and runs the auto-close timer.
        if (change == 4)
        {
            GameObject items = GameObject.FindWithTag("pow");
            Destroy(items);
            if (opendoor)
            {
                doortimer += Time.deltaTime;
                // For example, with door_open_time at 3, the door shuts on the first frame after
                // more than 3 seconds have built up, and doortimer goes back to 0 for the next
                // opening.
                if (doortimer > door_open_time)
                {
                    door(false, door_shut_sound, "Idl3", currentdoor);
                    doortimer = 0;
                }
            }
        }
        if (Input.GetKeyDown(KeyCode.Return) == true)
        {
            imageninnmu.SetActive(false);
        }
        if (doormessage == true)
        {
            messagedoor();
        }
        UIopen();
    }
    /// <summary>
    /// The AIGUI prompt stays enabled only between entering and leaving a physics collision with
    /// the object tagged "AIZERO".
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        GameObject aiobj = GameObject.FindWithTag("AIZERO");
        if (collision.gameObject == aiobj)
        {
            this.gameObject.GetComponent<AIGUI>().enabled = true;
        }
    }
    private void OnCollisionExit(Collision collision)
    {
        GameObject aiobj = GameObject.FindWithTag("AIZERO");
        if (collision.gameObject == aiobj)
        {
            this.gameObject.GetComponent<AIGUI>().enabled = false;
        }
    }
    private void OnTriggerEnter(Collider hit)
    {
        // change goes up by one for each trigger entry with any object that is tagged "pow" at
        // that moment; reaching exactly 4 sets power1.
        GameObject[] powers = GameObject.FindGameObjectsWithTag("pow");
        foreach (GameObject i in powers)
        {
            if (hit.gameObject == i)
            {
                change += 1;
                if (change == 4)
                {
                    power1 = true;
                }
                AudioSource.PlayClipAtPoint(clip, transform.position);
                // Setting dian starts the three-second display of spower, which UIopen counts
                // down.
                dian = true;
                spower.SetActive(true);
                powful.SetActive(true);
            }
        }
    }
    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // The !opendoor check keeps a held contact from replaying the open sound every frame while
        // the door is already open.
        if (hit.gameObject == currentdoor && !opendoor)
        {
            if (change == 4)
            {
                door(true, door_open_sound, "Idl1", hit.gameObject);
                pointl.color = Color.green;
                canves.SetActive(false);
            }
            else if (change < 4)
            {
                print("显示主信息");
                canves.SetActive(true);
                doormessage = true;
            }
        }
        GameObject aiobj = GameObject.FindWithTag("AIZERO");
        if (hit.gameObject == aiobj && aitalk == false)
        {
            print("F键信息");
            this.gameObject.GetComponent<AIGUI>().enabled = true;
        }
        else if (hit.gameObject == aiobj && aitalk == true)
        {
            print("第二段ai对话");
        }
        // Turning off isTrigger on the boat's MeshCollider lets the CharacterController collide
        // with it, which QueneScript's hit check on the boat needs.
        if (hit.gameObject == Superpow)
        {
            print("总电源");
            imageninnmu.SetActive(true);
            powemessage.text = "任务完成,拿起火材盒点燃篝火!，生存下去(Emter继续)";
            GameObject sboat = GameObject.Find("SailBoat_A");
            sboat.GetComponent<MeshCollider>().isTrigger=false;
            Destroy(Superpow);
        }

    }
    public void matchthrow()
    {
        print("拾取函数");
        AudioSource.PlayClipAtPoint(clip, transform.position);
       Araware = true;
    }
    /// <summary>
    /// Hides spower once timeslip passes 3 seconds after a pickup, and keeps it hidden whenever no
    /// countdown is running.
    /// </summary>
    void UIopen()
    {
        if (dian == true)
        {
            timeslip += Time.deltaTime;
            if (timeslip > 3.0f)
            {
                dian = false;
                spower.SetActive(false);
                timeslip = 0f;
            }
        }
        else
        {
            spower.SetActive(false);
        }
    }
    /// <summary>
    /// Hides the door hint once doormessagetimer passes three seconds, then resets the timer for the
    /// next hit.
    /// </summary>
    void messagedoor()
    {
        doormessagetimer += Time.deltaTime;
        if (doormessage == true && doormessagetimer > 3.0f)
        {
            doormessage = false;
            canves.SetActive(false);
            doormessagetimer = 0f;
        }
    }
    public void open(GameObject door)
    {
        opendoor = true;
        door.GetComponent<AudioSource>().PlayOneShot(door_open_sound);
        door.transform.parent.GetComponent<Animation>().Play("Idl1");
    }
    public void shutdoor(GameObject door)
    {
        opendoor = false;
        door.GetComponent<AudioSource>().PlayOneShot(door_shut_sound);
        door.transform.parent.GetComponent<Animation>().Play("Idl3");
    }
    /// <summary>
    /// The door's AudioSource must sit on thisdoor itself and its Animation on the parent; open and
    /// shutdoor do the same work with fixed clips.
    /// </summary>
    public void door(bool doorcheck, AudioClip a_clip, string doorstr, GameObject thisdoor)
    {
        opendoor = doorcheck;
        thisdoor.GetComponent<AudioSource>().PlayOneShot(a_clip);
        thisdoor.transform.parent.GetComponent<Animation>().Play(doorstr);
    }
}
