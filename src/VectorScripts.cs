using UnityEngine;
public class
VectorScripts
: MonoBehaviour {
public Vector3 vec; //定义一个三维向量类型,向量时既有大小又有方向的量
float number = 5f; //定义一个浮点类型数字是5f
float doubled; //定义一个flost值，等于number的变量乘2f
Color oldcolor;
bool playing;
void Start() {
print("调用了其他物体的函数");
}
/// <summary>
/// doubled is 5 * 2 = 10, so vec is always (0, 10, 0).
/// </summary>
void Update() { doubled = number * 2f; vec = new Vector3(0, doubled, 0); }
void OnMouseOver() { //鼠标移动到对应物体上进行旋转
transform.Rotate(0, 180 * Time.deltaTime, 0);
}
void OnMouseExit() { }
/// <summary>
/// playing starts false, so the first click plays the audio and the next pauses it, alternating.
/// </summary>
void OnMouseDown() {//鼠标按下物体时音乐暂停
if (playing == true) { gameObject.GetComponent<AudioSource>().Pause(); playing = false; }//音乐暂停
else { gameObject.GetComponent<AudioSource>().Play(); playing = true; }//音乐播放
}
}
