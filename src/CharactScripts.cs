using UnityEngine;

public class CharactScripts : MonoBehaviour {

   Vector3 movedirction;
    bool ground;
    float speed=6.0f;
    float jumpspeed = 8.0f;
    float gravity = 20.0f;
	// Use this for initialization
	void Start () {
        movedirction=Vector3.zero;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Input is read only while grounded, so direction cannot change in mid-air; gravity is applied
    /// each step.
    /// </summary>
    void FixedUpdate()
    {
        if (ground)
        {
            movedirction = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
            movedirction = transform.TransformDirection(movedirction);
            movedirction = movedirction * speed;
            if (Input.GetButton("Jump"))
            {
                movedirction.y = jumpspeed;
            }
        }

        movedirction.y -= gravity * Time.deltaTime;
        CharacterController control= GetComponent<CharacterController>();
        CollisionFlags flags=control.Move(movedirction * Time.deltaTime);
        // Grounded state comes from the last Move call, so the first step after Start always
        // counts as airborne.
        ground = (flags & CollisionFlags.CollidedBelow) != 0;

    }
}
