/*
 * Circles this object around its parent at 200 degrees per second about the world up axis.
 */
using UnityEngine;
public class
Moon
: MonoBehaviour {
void Start() { }
/// <summary>
/// It needs a parent; the parent's current position is used each frame, so the orbit follows a
/// moving parent.
/// </summary>
void Update() { transform.RotateAround(transform.parent.position, Vector3.up, 200 * Time.deltaTime); }
}
