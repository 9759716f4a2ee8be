/*
 * Types a level-result message into this object's Text one character at a time. After Startdelay,
 * the message is chosen from game flags, and Strconcact appends one letter every letterspeed
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class OnStartText : MonoBehaviour {
	 public float letterspeed = 0.1f;
	// Use this for initialization
	public float Startdelay;
	public string mytext;
	char[] Mytextis;
	int i;
	string str;
	void Start () 
	{
		GetComponent<Text>().text=string.Empty;
		Invoke ("Startnow", Startdelay);
		}

	void Startnow()
	{
		Invoke("Strconcact",letterspeed);

		// Later checks override earlier ones: a timeout without a hit wins, then a hit without a
		// timeout, then missing stars with neither. If both a hit and a timeout are set, or all
		// stars were collected with neither, mytext keeps its Inspector value.
		if (!GameManager.AllStarsCollected && !Trig_LC.IsHit && TimeManager.timerfalse == false) {
			mytext = "All Stars are not Collected!";
		}
		if ((Trig_LC.IsHit && TimeManager.timerfalse == false && GameManager.AllStarsCollected == false) || (Trig_LC.IsHit && TimeManager.timerfalse == false && GameManager.AllStarsCollected == true)) {
			mytext = "Avoid Hitting Opponent Ships!";
		}
		if ((TimeManager.timerfalse == true && Trig_LC.IsHit == false && GameManager.AllStarsCollected == false) || (TimeManager.timerfalse == true && Trig_LC.IsHit == false && GameManager.AllStarsCollected == true)) {
			mytext = "TimeUp! You can Do Better.";
		}
		Mytextis=mytext.ToCharArray();
		Debug.Log("Emantav::" +Mytextis);
	}

	void Strconcact()
	{
		// Reschedules itself until every character is shown; a 28-character message at 0.1 s per
		// letter takes about 2.8 s.
		if(i< mytext.Length)
		{
			str = str+Mytextis[i];
			GetComponent<Text>().text=str;
			i++;
			Invoke("Strconcact",letterspeed);
		}
	}
}
