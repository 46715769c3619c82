/*
 * Handles one shooting target. A collision with the object named "Cocoust" counts as a hit: it
 * hides the three UI objects, plays a hit sound and animation, and adds one to the root
 * TargetCount. After resttime it resets. Any other collision shows the miss objects instead. The
 * beenhit flag blocks both outcomes while the target is down.
 */
using UnityEngine;
using System.Collections;
public class
TargetShut
: MonoBehaviour {
public AudioClip hitclip;//击中音效
public AudioClip restclip;//复位音效
public float resttime = 1.0f;//多久后回复待击打状态
bool beenhit;//布尔类型变量beenhit,判断是否已经被击打
Animation targetanimation; //靶子的动画组件
public GameObject mikaeshi;
public GameObject powful;
public GameObject rwutis;
void Start() { }
void Update() {
// The Animation sits on the grandparent transform and is fetched every frame before any collision
// can use it.
targetanimation = transform.parent.parent.GetComponent<Animation>();
if (Input.GetKeyDown(KeyCode.Return)) { mikaeshi.SetActive(false); }
}
void OnCollisionEnter(Collision collision) {
print("击中音效");
//如果没有被击中且碰撞到的玩家
if (beenhit == false && collision.gameObject == GameObject.Find("Cocoust").gameObject) {
// The coroutine runs on its own over several frames, so the reset happens resttime seconds later
// without blocking this callback.
print("击中"); powful.SetActive(false); rwutis.SetActive(false); mikaeshi.SetActive(false); StartCoroutine(targethit());
}
else if (beenhit == false && collision.gameObject != GameObject.Find("Cocoust").gameObject) {
// On a miss, powful and mikaeshi are shown; Return in Update hides mikaeshi again.
print("没有击中"); powful.SetActive(true); rwutis.SetActive(false); mikaeshi.SetActive(true);
}
}
IEnumerator targethit() {
gameObject.GetComponent<AudioSource>().PlayOneShot(hitclip);//播放声音
targetanimation.Play("BZ2");//播放自己的击打动画（BZ2）
// beenhit is set before the wait, so collisions during the reset delay are ignored; the count
// lives on the scene root's TargetCount.
beenhit = true; transform.root.GetComponent<TargetCount>().targets++;
// With the default resttime of 1.0, the target stays down for one second before the reset sound
// and BZ3 play.
yield return new WaitForSeconds(resttime);
gameObject.GetComponent<AudioSource>().PlayOneShot(restclip);//复位音效
targetanimation.Play("BZ3");//播放恢复状态动画（BZ3）
beenhit = false;
}
}
