/*
 * Sets the attached renderer's material color from the red settings each frame. While blinkRed is
 * set, red oscillates between 0 and colorMax. Otherwise it eases back toward 0.
 */
using UnityEngine;

public class ColorValue : MonoBehaviour
{
    public ColorValues _red;
    public ColorValues _blue;
    public ColorValues _green;
    public bool blinkBlue = false;
    public bool blinkRed = false;
    public bool blinkGreen = false;
    private bool swapBlue;
    private bool swapRed;
    private bool swapGreen;
    // Use this for initialization
    void Start()
    {

    }

	// Update is called once per frame
	void Update ()
    {
			if (blinkRed)
			    {	
				        // Time is divided by speed, so a larger speed slows the cycle. For
				        // example, speed 2 and colorMax 1 take 2 seconds to rise from 0 to 1.
				        _red.colorVal = Mathf.PingPong (Time.time /_red.speed, _red.colorMax);
					}			
				    else {
				        // Here speed works the other way: a larger value fades faster.
				        _red.colorVal = Mathf.Lerp (_red.colorVal, 0f, Time.deltaTime * _red.speed);
					}
			
			GetComponent<Renderer> ().material.color = new Color (_red.colorVal, 0.5f,0.5f, 0.5f);
	}

}
