/*
 * Each frame, turns this object to face an assignable Target, and does nothing while no Target is
 * set.
 */
using UnityEngine;
public class
LookAtBehaviour
: MonoBehaviour {
public Transform Target;
void Start() { }
/// <summary>
/// LookAt points the local forward axis at the target, so the model's front must face its local +Z.
/// </summary>
void Update() { if (Target != null) { transform.LookAt(Target); } }
}
