/*
 * Every two seconds, onetheme and twotheme schedule each other by name through Invoke, swapping
 * the renderer's material between themes[0] and themes[1].
 */
using UnityEngine;

public class ChangeMatScript : MonoBehaviour {

	/// <summary>
	/// Needs at least two entries, since index 1 is read.
	/// </summary>
	public Material[] themes; 

	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().material = themes[0];
		Invoke("onetheme",2f);
	}

	void onetheme()
	{
		GetComponent<Renderer>().material = themes[1];
		Invoke("twotheme",2f);

	}

	void twotheme()
	{
		GetComponent<Renderer>().material = themes[0];
		Invoke("onetheme",2f);
	}
}
