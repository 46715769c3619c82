/*
 * Fires once when the assigned fps object enters this trigger, sending it the "matchthrow" message
 * and then destroying this trigger object.
 */
using UnityEngine;
public class
TriggerStart
: MonoBehaviour {
public GameObject fps;
void Start() { }
void Update() { }
void OnTriggerEnter(Collider hit) {
if (hit.gameObject == fps) {
// Destroying this object means the message is sent at most once.
print("碰到玩家"); fps.SendMessage("matchthrow"); Destroy(gameObject);
}
}
}
