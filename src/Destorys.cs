using UnityEngine;

/// <summary>
/// Removes its object three seconds after it appears.
/// </summary>
public class Destorys : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Destroy(gameObject,3f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
