using UnityEngine;

/// <summary>
/// C adds another rotation component to obj on each press; V removes one of them.
/// </summary>
public class Roatetrans : MonoBehaviour {
    public GameObject obj;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.C))
        {
            print("点击");
            obj.AddComponent<Xuanzhuan>();
         }	
        if(Input.GetKeyDown(KeyCode.V))
        {
            print("点击删除脚本");
            Xuanzhuan xuan = obj.GetComponent<Xuanzhuan>();
            Destroy(xuan);
        }
	}
    private void OnGUI()
    {
    }
}
