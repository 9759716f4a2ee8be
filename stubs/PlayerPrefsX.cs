// Stand-in for PlayerPrefsX, a third-party Unity script that keeps arrays in PlayerPrefs: an int
// array is saved as one comma-separated string.
using System.Linq;
using UnityEngine;

public class PlayerPrefsX
{
    public static void SetIntArray(string key, int[] values)
    {
        PlayerPrefs.SetString(key, string.Join(",", values));
    }

    public static int[] GetIntArray(string key)
    {
        string saved = PlayerPrefs.GetString(key);
        return saved == string.Empty ? new int[0] : saved.Split(',').Select(int.Parse).ToArray();
    }
}
