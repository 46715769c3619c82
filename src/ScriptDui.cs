/*
 * Runs a short keyboard-driven dialogue with an AI on UI Text fields and two button groups. Start
 * fills in the lines and shows the AI's greeting. While memol is 0, F reveals the first choice
 * group. Pressing B, or calling Mebutton1, sets memol to 1 so the next F shows the AI's final
 * reply and closing prompt. A, C and K swap between the two button groups, and Return hides this
 * whole object.
 */
using UnityEngine; using System.Collections; using UnityEngine.UI;
public class
ScriptDui
: MonoBehaviour {
public Text aitect;// "和"AI"进行对话的物体
public Text metext;// 第一选择对话的物体
public Text metext2; //第一选择回答的"AI"物体
public Text aitext2; //AI被选择后的回答的"AI"物体
public Text metextlast;
private string storys;//和AI对话的内容
private string metalk;//第一选择对话(我)的内容
private string mes1;//最后一句对话说的问题
private string mes2; //"AI回复最后一句对话的内容
private string mes3;//AI最后一句提示的内容
public GameObject buttonGroup; //选项的按钮组
public GameObject NoknowGroup; //选项的2号按钮组
private int memol; //控制其他语句的一个int型
private int memos; //控制AI继续回答的int型
/// <summary>
/// Fills the dialogue strings and shows only the greeting; later lines appear through Update and
/// the button methods.
/// </summary>
void Start() {
mes1 = "废话少说,你告诉我,我该怎么出去";
mes2 = "AI：本来是想叫你给我作伴的，既然这样我就告诉你吧，把岛上散落的电池捡起来充满屏幕上的电池能源，再到一座小房子里去拿总电源。忘记和你说了，有一块电源你必须去射击场才能拿到。";
mes3 = "Me:好吧，我也很无奈，并不想这样做(请按Enter键继续)";
storys = "AI:你好，悲哀的人，我是一台AI,你想找我干什么（对话请按一下F键继续）";
metalk = "Me:我真是不走运";
aitect.text = storys;//AI和你进行对话的内容
}
void Update() {
// memol is 0 at first and only Mebutton1 changes it, so this stays the active stage until then.
if (memol == 0) {//确定读取第一句的一个语句
if (Input.GetKeyDown(KeyCode.F)) { //按一下F字母键,跳出对话选项
buttonGroup.SetActive(true);
metext.text = metalk;//有关第一句的选择对话
}
}
if (memol == 1) { //确定读取第一句话的回答语句
// memos is reset here every frame, so one F press passes the first check, becomes 1, and also
// passes the second, setting both texts in the same frame.
memos = 0;
if (Input.GetKeyDown(KeyCode.F) && memos == 0) {//AI回复后再按F则继续对话
aitext2.text = mes2;//跳出AI回答最后一句话的回答;
memos++;
}
if (Input.GetKeyDown(KeyCode.F) && memos == 1) {// 跳出对话框
metextlast.text = mes3;//回复完成跳出选择对话狂
}
}
// Deactivating this object also stops its Update, so no more keys are handled until something
// reactivates it.
if (Input.GetKeyDown(KeyCode.Return)) {
gameObject.SetActive(false);//按return键退出该选项
}
if (Input.GetKeyDown(KeyCode.A))   //按下键盘A键，会跳出对话框
{
Mebuttons();//对话1
}
if (Input.GetKeyDown(KeyCode.B)) { //按下键盘B键，会跳出对话框
Mebutton1();//对话2
}
// C does the same as A, since Mebuttons and Mebuttons2 have identical bodies.
if (Input.GetKeyDown(KeyCode.C)) { Mebuttons2(); }
// K reverses Mebuttons and Mebuttons2, hiding the second group and showing the first.
if (Input.GetKeyDown(KeyCode.K)) { backOn(); }
}
/// <summary>
/// Public so a UI button can call it; it swaps the first choice group for the second.
/// </summary>
public void Mebuttons() {
NoknowGroup.SetActive(true);
buttonGroup.SetActive(false);
}
public void Mebuttons2() {
NoknowGroup.SetActive(true);
buttonGroup.SetActive(false);
}
/// <summary>
/// Shows the player's question and moves the dialogue on to the AI-reply stage read by Update.
/// </summary>
public void Mebutton1() {
buttonGroup.SetActive(false);
metext2.text = mes1;//"AI"回复第一句的选项话语
memol = 1;
}
public void backOn() {
NoknowGroup.SetActive(false);
buttonGroup.SetActive(true);
}
}
