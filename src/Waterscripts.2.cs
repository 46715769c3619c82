/*
 * While the object named "FPSController" is inside this trigger, enables this object's AudioSource
 * and sets the light found by tag "Sizetag" to light no layers. On exit it disables the audio and
 * limits the light to the Default layer. The light is looked up by tag on each event, and the two
 * handlers set opposite states.
 */
using UnityEngine;
public class
Waterscripts
: MonoBehaviour {
Vector3 fwn;
void Start() { }
void Update() { }
void OnTriggerEnter(Collider other) { //进入碰撞体
GameObject pocai = GameObject.Find("FPSController");
GameObject GGER = GameObject.FindWithTag("Sizetag");
// 0<<0 is 0, an empty mask, so the light stays on but has no effect on any renderer.
if (other.gameObject == pocai) { gameObject.GetComponent<AudioSource>().enabled = true; GGER.GetComponent<Light>().cullingMask = 0<<0; } //播放声音，灯光不照亮任何层
}
void OnTriggerExit(Collider other) {//退出碰撞体
GameObject GGER = GameObject.FindWithTag("Sizetag");
// 1<<0 is 1, layer 0 only, so objects on other layers stay unlit by this light after exit as well.
if (other.gameObject == GameObject.Find("FPSController")) { gameObject.GetComponent<AudioSource>().enabled = false; GGER.GetComponent<Light>().cullingMask = 1<<0; } ///不播放声音，灯光只照亮默认层
}
}
