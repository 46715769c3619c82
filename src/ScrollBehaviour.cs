/*
 * Scrolls a texture across one material of this object's Renderer at a steady UV rate, which makes
 * a surface look as if it is moving.
 */
using UnityEngine;
public class
ScrollBehaviour : MonoBehaviour {
public int materialIndex = 0;
public Vector2 uvAnimationRate = new Vector2(1.0f, 0.0f);
public string textureName = "_MainTex";
/// <summary>
/// Accumulated offset; with rate (1, 0), after 0.5 s it is (0.5, 0), and a full 1.0 wraps visually
/// on a repeating texture.
/// </summary>
Vector2 uvOffset = Vector2.zero;
void LateUpdate() {
uvOffset += (uvAnimationRate * Time.deltaTime);
// The offset keeps growing while the Renderer is disabled, so the texture jumps to the current
// position when it is enabled again.
if (GetComponent<Renderer>().enabled) { GetComponent<Renderer>().materials[materialIndex].SetTextureOffset(textureName, uvOffset); }
}
}
