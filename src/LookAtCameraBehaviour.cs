/*
 * Each frame, turns this object about its vertical axis toward the main camera, so it faces the
 * viewer without tilting.
 */
using UnityEngine;
public class
LookAtCameraBehaviour
: MonoBehaviour {
void Start() { }
/// <summary>
/// The camera's height is swapped for this object's own y, which keeps the look direction level and
/// leaves only yaw.
/// </summary>
void Update() { if (Camera.main == null) { return; } transform.LookAt(new Vector3(Camera.main.transform.position.x, transform.position.y, Camera.main.transform.position.z)); }
}
