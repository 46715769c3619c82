/*
 * Cycles the material color on a 7-second loop: blue up to 2 s, red up to 5 s, then green, and t
 * returns to 0 once it passes 7.
 */
using UnityEngine;

public class ColorTime : MonoBehaviour {
    float t;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        t += Time.deltaTime;
        if (t > 0 && t <= 2.0f)
        {
            gameObject.GetComponent<Renderer>().material.color = Color.blue;
            
        }
            else if(t>2.0f&&t<=5.0f)
        {
            gameObject.GetComponent<Renderer>().material.color = Color.red;
           
        }
        else
        {
            gameObject.GetComponent<Renderer>().material.color = Color.green;
            
        }
        if (t>7.0f)
        {
            t = 0;
        }
    }
}
