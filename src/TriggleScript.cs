using UnityEngine;
public class
TriggleScript
: MonoBehaviour {

void Start() { }
void Update() { }
void OnTriggerEnter(Collider tager) {
GameObject eddw = GameObject.FindWithTag("GameController");
if (tager.gameObject == eddw) {
// Calls Update by message on the tagged object, running its frame logic one extra time.
eddw.SendMessage("Update");
}
}
}
