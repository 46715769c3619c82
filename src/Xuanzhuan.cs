/*
 * Circles the object named "Sphere" around this object's position at 200 degrees per second about
 * the world up axis.
 */
using UnityEngine;
public class
Xuanzhuan
: MonoBehaviour {
private Transform sphere;
/// <summary>
/// The Sphere is found once in Start, so it must exist by name when the scene starts.
/// </summary>
void Start() { sphere = GameObject.Find("Sphere").transform; } void Update() { sphere.RotateAround(transform.position, Vector3.up, 200 * Time.deltaTime); }
}
