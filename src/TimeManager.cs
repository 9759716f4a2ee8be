using UnityEngine;

/// <summary>
/// The level clock: TimeLimit counts down while the level is being played, and the level fails
/// when it runs out.
/// </summary>
public class TimeManager : MonoBehaviour
{
    public static TimeManager Instance;
    public static bool timerfalse;
    public float TimeLimit = 120f;

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        if (StaticVariables.sv_levelComplete || StaticVariables.sv_levelFailed)
        {
            return;
        }
        TimeLimit -= Time.deltaTime;
        if (TimeLimit <= 0)
        {
            TimeLimit = 0;
            timerfalse = true;
            StaticVariables.sv_levelFailed = true;
            GameManager.Instance.LevelFail();
        }
    }
}
