using UnityEngine;
public class
Xuanzhuan
: MonoBehaviour {
private Transform cy;
/// <summary>
/// Moves Sphere around this object, not this object itself, at 200 degrees per second.
/// </summary>
void Start() { cy = GameObject.Find("Sphere").transform; } void Update() { cy.RotateAround(transform.position, Vector3.up, 200 * Time.deltaTime); }
}
