/*
 * Circles this object around the object named "Sun" at 50 degrees per second about the world up
 * axis.
 */
using UnityEngine;
public class
EarthX
: MonoBehaviour {
/// <summary>
/// The Sun is looked up once here, so Update assumes an object with that exact name exists when the
/// scene starts.
/// </summary>
private Transform sunx; void Start() { sunx = GameObject.Find("Sun").transform; }
void Update() { transform.RotateAround(sunx.position, Vector3.up, 50 * Time.deltaTime); }
}
