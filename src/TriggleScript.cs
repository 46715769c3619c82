/*
 * When the object tagged "GameController" enters this trigger, sends it the "Update" message,
 * which runs its Update methods one extra time.
 */
using UnityEngine;
public class
TriggleScript
: MonoBehaviour {

void Start() { }
void Update() { }
void OnTriggerEnter(Collider other) {
// The player is looked up by tag on each entry, so a later-spawned or replaced object with that
// tag is still found.
GameObject player = GameObject.FindWithTag("GameController");
if (other.gameObject == player) {
player.SendMessage("Update");
}
}
}
