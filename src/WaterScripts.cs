/*
 * Enables the AudioSource on the object named "Sphere" while the object named "FPSController" is
 * inside this trigger and disables it when that object leaves. Both objects are found by name on
 * each event.
 */
using UnityEngine;
public class
waterScriptesa
: MonoBehaviour {
Vector3 fwn;
void Start() { }
void Update() { }
void OnTriggerEnter(Collider other) { //进入碰撞体
GameObject pocai = GameObject.Find("FPSController");
// Other colliders entering the trigger are ignored; only the controller object switches the sound.
if (other.gameObject == pocai) { GameObject.Find("Sphere").GetComponent<AudioSource>().enabled = true; } //播放声音
}
void OnTriggerExit(Collider other) {//退出碰撞体
// This matches the enter case, so the Sphere's audio is enabled only while the controller is
// inside.
if (other.gameObject == GameObject.Find("FPSController")) { GameObject.Find("Sphere").GetComponent<AudioSource>().enabled = false; } ///停止播放声音
}
}
