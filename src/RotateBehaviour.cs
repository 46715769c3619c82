/*
 * Spins this object by an inspector-set number of degrees per second on each local axis.
 */
using UnityEngine;
public class
RotateBehaviour
: MonoBehaviour {
public Vector3 RotationAmount;
void Start() { }
/// <summary>
/// Scaling by deltaTime makes the rate frame-independent: RotationAmount (0, 90, 0) gives a quarter
/// turn per second.
/// </summary>
void Update() { transform.Rotate(RotationAmount * Time.deltaTime); }
}
