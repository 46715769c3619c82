/*
 * When the controller hits an object that GameObject.Find returns for "Cube", "Cube2", "Capsule"
 * or "Cylinder", every renderer in the costo field is colored red, green, yellow or black.
 */
using System.Collections;
using UnityEngine;
public class ForText : MonoBehaviour {
    public Renderer[] costo;
    // Use this for initialization
    void Start()
    {
        // This local array shadows the costo field, so the field keeps its Inspector-assigned
        // renderers; the ArrayList holds mixed types and goes out of scope at the end of Start.
        int[] costo = { 2, 3, 4, 2 };
        //动态数组
        ArrayList array = new ArrayList();
        array.Add("sda");
        array.Add(2);
        array.Add(3);
        array.Add("sd");
         
    }

    // Update is called once per frame
    void Update () {
		
	}
    private void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // If a name is missing from the scene, Find returns null, the comparison is false and no
        // colors change.
        if (hit.gameObject == GameObject.Find("Cube"))
        {
            foreach (var i in costo)
            {   
                 i.material.color = Color.red;
                 
            }
            
        }
        if (hit.gameObject == GameObject.Find("Cube2"))
        {
                foreach (var i in costo)
                {
                    i.material.color = Color.green;
                }
               
       }
        if (hit.gameObject == GameObject.Find("Capsule"))
        {
                foreach (var i in costo)
                {
                    i.material.color = Color.yellow;
                }
               
        }

        if (hit.gameObject == GameObject.Find("Cylinder"))
        {
                foreach (var i in costo)
                {
                    i.material.color = Color.black;
                }
                
        }
    }
}
