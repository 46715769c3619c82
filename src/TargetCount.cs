/*
 * Counts target hits on the root object and, once three are recorded, plays a win sound once and
 * releases the power cell. TargetShut increments targets, and this Update reacts on a later frame.
 */
using UnityEngine;
public class
TargetCount
: MonoBehaviour {
public int targets;
public bool havewon;
public AudioClip winsound;
public float tree_down;
public int define;
private GameObject shezi;//CylinderAnimated x4 倒下后的函数条件，
void Start() {
}
void Update() {
// TRUE奖励已经被赢得
if (targets == 3 && havewon == false) {
// The count is cleared and havewon is set, so later hits can add up again without retriggering the
// reward.
targets = 0; GetComponent<AudioSource>().PlayOneShot(winsound);
// Enabling the powerColler component and moving the object one unit along its own negative x is
// what makes the power cell available.
GameObject powercell = GameObject.Find("powerCell"); powercell.GetComponent<powerColler>().enabled = true; powercell.transform.Translate(-1.0f, 0, 0);
print("2位置移动"); havewon = true;
}
}
}
