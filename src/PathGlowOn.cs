/*
 * Keeps a set of path objects hidden and reveals them one at a time, in order. Start stores this
 * instance in a static field, gathers the objects tagged "Path", orders them by name, then hides
 * every one except Path1. NextPath reads the current path number from Path_Follow.PathRefScript
 * and shows the next path. Start must run before NextPath, and Path_Follow.PathRefScript must
 * already be assigned.
 */
using UnityEngine;

public class PathGlowOn : MonoBehaviour {

    /// <summary>
    /// Set in Start so other scripts can call NextPath without holding a reference.
    /// </summary>
    public static PathGlowOn PathGlowScript;
    public GameObject[] pathArray;
    void Start () {
        PathGlowScript = this;
        // The tag search only fixes how many entries there are; the loop below overwrites them.
        pathArray = GameObject.FindGameObjectsWithTag("Path");
        for (int i = 0; i < pathArray.Length; i++)
        {

            // After this, index i holds the object named Path(i+1). For example, with three tagged
            // paths the array becomes Path1, Path2, Path3.
            pathArray[i] = GameObject.Find("Path"+(i+1));
        }

        // Every path starts hidden except Path1.
        for (int i=0;i<pathArray.Length; i++)
        {
            pathArray[i].gameObject.SetActive(false);
            if (pathArray[i].gameObject.name== "Path1")
            {
                pathArray[i].gameObject.SetActive(true);
            }
        }
    }

    // Update is called once per frame
    void Update () {
		
	}


    
 public   void NextPath()
    {
        // For PathNumber n, the object named Path(n+1) sits at index n, so each scan starts there.
        // For example, n = 1 starts at index 1, which holds Path2. Paths that are already shown
        // stay active.
        if(Path_Follow.PathRefScript.PathNumber== 1)
        {
            for (int i = 1; i < pathArray.Length; i++)
            {
                if (pathArray[i].gameObject.name == "Path2")
                {
                    pathArray[i].gameObject.SetActive(true);
                }
            }
        }

		else if(Path_Follow.PathRefScript.PathNumber== 2)
		{
			for (int i = 2; i < pathArray.Length; i++)
			{
				
                    if (pathArray[i].gameObject.name == "Path3")
                {
                        pathArray[i].gameObject.SetActive(true);
                    }
            }
        }

		else if (Path_Follow.PathRefScript.PathNumber == 3)
		{
			for (int i = 3; i < pathArray.Length; i++)
			{

                if (pathArray[i].gameObject.name == "Path4")
                {
                        pathArray[i].gameObject.SetActive(true);
                    }
            }
        }

		else if (Path_Follow.PathRefScript.PathNumber == 4)
		{
			for (int i = 4; i < pathArray.Length; i++)
			{

                if (pathArray[i].gameObject.name == "Path5")
                {
                        pathArray[i].gameObject.SetActive(true);
                    }
            }
        }

		else if (Path_Follow.PathRefScript.PathNumber == 5)
		{
			for (int i = 5; i < pathArray.Length; i++)
			{

                if (pathArray[i].gameObject.name == "Path6")
                {
                        pathArray[i].gameObject.SetActive(true);
                    }
            }
        }

		else if (Path_Follow.PathRefScript.PathNumber == 6)
		{
			for (int i = 6; i < pathArray.Length; i++)
			{

				if (pathArray[i].gameObject.name == "Path7")
				{
					pathArray[i].gameObject.SetActive(true);
				}
			}
		}

		else if (Path_Follow.PathRefScript.PathNumber == 7)
		{
			for (int i = 7; i < pathArray.Length; i++)
			{
				if (pathArray[i].gameObject.name == "Path8")
				{
					pathArray[i].gameObject.SetActive(true);
				}
			}
		}
		else if (Path_Follow.PathRefScript.PathNumber == 8)
		{
			for (int i = 8; i < pathArray.Length; i++)
			{
				if (pathArray[i].gameObject.name == "Path9")
				{
					pathArray[i].gameObject.SetActive(true);
				}
			}
		}
		else if (Path_Follow.PathRefScript.PathNumber == 9)
		{
			for (int i = 9; i < pathArray.Length; i++)
			{
				if (pathArray[i].gameObject.name == "Path10")
				{
					pathArray[i].gameObject.SetActive(true);
				}
			}
		}
		else if (Path_Follow.PathRefScript.PathNumber == 10)
		{
			// 10 is the highest number handled, revealing Path11. Any other value leaves every
			// path as it is.
			for (int i = 10; i < pathArray.Length; i++)
			{
				if (pathArray[i].gameObject.name == "Path11")
				{
					pathArray[i].gameObject.SetActive(true);
				}
			}
		}
    }
}
