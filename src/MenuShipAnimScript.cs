/*
 * Loops the menu ship between two poses with iTween. Start plays an opening rotation and move,
 * then hands off to LeanBack. LeanBack and LeanFront each queue their own tweens and schedule each
 * other with Invoke, so the cycle continues while the object exists.
 */
using UnityEngine;

public class MenuShipAnimScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
		// Both RotateTo calls target the same object, and the second starts 0.2 s after the first.
		iTween.RotateTo (this.gameObject, iTween.Hash("x", 351.06f,"y",153.6526f,"z",9.72f, "time", 0.5f,"delay",0.0f,"islocal",true,"easeType",iTween.EaseType.linear));
		iTween.RotateTo (this.gameObject, iTween.Hash("x", 351.06f,"y",155.26f,"z",357.8f, "time", 0.75f,"delay",0.2f,"islocal",true,"easeType",iTween.EaseType.linear));
		iTween.MoveTo (this.gameObject, iTween.Hash ("x", 1.88f,"y",-1.9f,"z",1.82f,"time",2.0f,"delay",0.2f,"islocal",true,"easeType",iTween.EaseType.linear));
		LeanBack ();
    }

    void LeanFront()
    {
		iTween.RotateTo (this.gameObject, iTween.Hash("x", 351.06f,"y",155.26f,"z",357.8f, "time", 5.0f,"delay",1.5f,"islocal",true,"easeType",iTween.EaseType.linear));
		iTween.MoveTo (this.gameObject, iTween.Hash ("x", 1.88f,"y",-1.9f,"z",1.3f,"time",3.0f,"delay",1.5f,"islocal",true,"easeType",iTween.EaseType.linear));
		// LeanBack schedules this method 2 s after it runs, and this method schedules LeanBack 5 s
		// later, so one front-and-back cycle takes 7 s.
		Invoke ("LeanBack", 5.0f);
    }
    
    void LeanBack()
    {
		iTween.RotateTo (this.gameObject, iTween.Hash("x", 351.06f,"y",153.6526f,"z",9.72f, "time", 2.0f,"delay",2.0f,"islocal",true,"easeType",iTween.EaseType.linear));
		iTween.MoveTo (this.gameObject, iTween.Hash ("x", 1.88f,"y",0.24f,"z",1.82f,"time",2.0f,"delay",2.0f,"islocal",true,"easeType",iTween.EaseType.linear));
		Invoke ("LeanFront", 2.0f);
    }

}
