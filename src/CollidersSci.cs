/*
 * Writes into the UI object named "Text" the name of whatever the CharacterController bumps into
 * or trigger-enters, skipping the object named "Plane".
 */
using UnityEngine;
using UnityEngine.UI;
public class CollidersSci : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
       GameObject text= GameObject.Find("Text");
        if (hit.gameObject.name != "Plane")
        {
            text.GetComponent<Text>().text = hit.gameObject.name;
        }
        
    }
    private void OnTriggerEnter(Collider other)
    {
        GameObject text = GameObject.Find("Text");
        if (other.gameObject.name != "Plane")
        {
            text.GetComponent<Text>().text = other.gameObject.name;
        }
    }
    /// <summary>
    /// Logs only; a controller moved with Move does not raise it.
    /// </summary>
    private void OnCollisionEnter(Collision coll)
    {
        print("碰撞检测,施加力才执行");
      
    }
}
