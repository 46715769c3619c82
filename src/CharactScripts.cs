/*
 * Moves the object through its CharacterController in FixedUpdate. Input sets horizontal speed
 * only while grounded, gravity is subtracted every step, and the grounded flag comes from the
 * collision flags of the previous Move.
 */
using UnityEngine;

public class CharactScripts : MonoBehaviour {

   Vector3 movedirection;
    bool ground;
    float speed=6.0f;
    float jumpspeed = 8.0f;
    float gravity = 20.0f;
	// Use this for initialization
	void Start () {
        movedirection=Vector3.zero;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void FixedUpdate()
    {
        if (ground)
        {
            movedirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
            movedirection = transform.TransformDirection(movedirection);
            movedirection = movedirection * speed;
            if (Input.GetButton("Jump"))
            {
                movedirection.y = jumpspeed;
            }
        }

        // For example, at 50 steps per second Time.deltaTime is 0.02 here, so each step removes
        // 0.4 from y, and a jump at 8 reaches its peak after 20 steps.
        movedirection.y -= gravity * Time.deltaTime;
        CharacterController control= GetComponent<CharacterController>();
        CollisionFlags flags=control.Move(movedirection * Time.deltaTime);
        // Only contact below counts as ground, so touching a wall does not give back air control.
        ground = (flags & CollisionFlags.CollidedBelow) != 0;

    }
}
