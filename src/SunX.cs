/*
 * Spins this object on its local y axis at 20 degrees per second.
 */
using UnityEngine;
public class
SunX
: MonoBehaviour {
void Start() { }
void Update() { transform.Rotate(0, 20 * Time.deltaTime, 0); }
}
