/*
 * Backs IUserData with PlayerPrefs: a getter returns the caller's default for a key never written,
 * and a setter flushes right away.
 */
using UnityEngine;

/// <summary>
/// Keeps user data in PlayerPrefs and saves after every write.
/// </summary>
public class PlayerPrefsUserData : IUserData
{
    public int GetInt(string key, int defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    public void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
        // Flushing here keeps the write on disk even if the app is killed before it quits.
        PlayerPrefs.Save();
    }

    public string GetString(string key, string defaultValue)
    {
        return PlayerPrefs.GetString(key, defaultValue);
    }

    public void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }
}
