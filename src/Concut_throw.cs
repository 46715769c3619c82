/*
 * On Fire1 while canthrow is set (MetalChange turns it on and off), plays the throw clip and
 * spawns a copy of country moving at 10 units per second along this transform's forward direction.
 */
using UnityEngine;

public class Concut_throw : MonoBehaviour {
    public Rigidbody country;
    Rigidbody yezi;
    public bool canthrow; 
    public AudioClip clip_throw;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetButtonDown("Fire1")&&canthrow==true)
        {
            gameObject.GetComponent<AudioSource>().PlayOneShot(clip_throw);
            yezi = Instantiate(country, transform.position, transform.rotation);
            yezi.velocity = transform.TransformDirection(Vector3.forward * 10);
            yezi.name = "Cocoust";
            // Ignoring the root collider stops the new body from hitting the thrower at the spawn
            // point.
            Physics.IgnoreCollision(transform.root.GetComponent<Collider>(),yezi.GetComponent<Collider>(),true);
        }
    }
}
