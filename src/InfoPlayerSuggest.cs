/*
 * Plays a short agent and driver exchange. Start finds the text and picture objects by name and
 * shows the agent's line. The driver replies after 2 seconds, and both are cleared and hidden
 * after 5 seconds. The level-complete lines are not scheduled here.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoPlayerSuggest : MonoBehaviour {

	Text DriverParah;
	Text AgentParah;
	GameObject DriverPic;
	GameObject AgentPic;

	void Start () {
		// Find returns null when no active object has the name, which makes these lines throw.
		DriverPic=GameObject.Find ("DriverPic").gameObject;
		AgentPic=GameObject.Find ("AgentPic").gameObject;
		DriverParah=GameObject.Find ("Driver_Text").GetComponent<Text>();
		AgentParah=GameObject.Find ("Agent_Text").GetComponent<Text>();
		AgntInstruct_GS ();
	}

	//Level_gameStart
    public void AgntInstruct_GS()
    {
		AgentParah.text = "Hai..You have to pickup the crowd.\nDrop at the destination.";
		Invoke("DrivrReply_GS",2);
		// Both delays count from the same call, so the driver's reply stays on screen for 3
		// seconds before everything clears.
		Invoke("RemoveCommu_GS",5);
    }
    public void DrivrReply_GS()
    {
		DriverParah.text = "Ok..Boss..I will.\nCan you guide me the route.";
	}
	//Level_completed
	public void AgntInstruct_LC()
    {
        AgentParah.text = "Well Done!\nYou did GoodJob.";
	}
   public void DrivrReply_LC()
        {
            DriverParah.text = "Thanku..Boss";
	}
	public void RemoveCommu_GS(){
		DriverParah.text = string.Empty;
		AgentParah.text = string.Empty;
		DriverPic.SetActive (false);
		AgentPic.SetActive (false);
	}
}
