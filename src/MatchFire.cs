/*
 * Each frame copies aitalk and Araware from the AiCominikeshun on the same object. Hitting
 * "campfire" after the match is picked and before the fire is lit shows the fire and smoke and
 * starts LightOn. After 3 s LightOn enables lice. After 7 more seconds it sets the "Sizetag"
 * light's intensity to 1, shows the daybreak message and sets aitalk, which then lets Enter hide
 * powerful.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class MatchFire : MonoBehaviour
{
    public bool fireOn;//火焰
    public GameObject Firestart;
    public GameObject smoke;
    public Light lice;
    bool matchpicked;
    public GameObject tagmessage;
    public Text camptextl;
    public GameObject powerful;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        bool aitalk = gameObject.GetComponent<AiCominikeshun>().aitalk;
        matchpicked = gameObject.GetComponent<AiCominikeshun>().Araware;
        if (aitalk == true && Input.GetKeyDown(KeyCode.Return))
        {
            powerful.SetActive(false);
        }
    }
    
    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
        GameObject campfire = GameObject.Find("campfire");
        // fireOn ensures the fire objects and the LightOn coroutine start only on the first
        // qualifying hit.
        if (hit.gameObject == campfire && matchpicked == true && fireOn == false)
        
        {
            fireOn = true;
            Firestart.SetActive(true);
           
            StartCoroutine(LightOn());
            smoke.SetActive(true);
        }
    }
    IEnumerator LightOn()
    {
        yield return new WaitForSeconds(3f);
        lice.enabled = true;
        yield return new WaitForSeconds(7f);
        Light lights = GameObject.FindWithTag("Sizetag").GetComponent<Light>();
        lights.intensity = 1.0f;
        powerful.SetActive(true);
        tagmessage.SetActive(true);
        camptextl.text="\t天亮了\n\t接下来我该如何逃出去呐，还是再看看那个机器人怎么说\n(按Enter键)";
        gameObject.GetComponent<AiCominikeshun>().aitalk = true;//aitalk设置为true

    }
}
