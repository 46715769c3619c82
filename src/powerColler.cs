using UnityEngine;

/// <summary>
/// Spins the battery each frame and removes it when the player enters its trigger.
/// </summary>
public class powerColler : MonoBehaviour {
    GameObject player;
	// Use this for initialization
	void Start () {
        player = GameObject.FindWithTag("GameController");
    }
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(1, 100 * Time.deltaTime, 1);
    }
    void OnTriggerEnter(Collider hit)
    {
       print("触发函数");
        if (hit.gameObject == player)
        {
            print("触发了没有");
            Destroy(gameObject);
            
        }
    }
}
