using UnityEngine;

/// <summary>
/// The player's settings, kept in PlayerPrefs.
/// </summary>
public class SettingsData
{
    public bool mute;

    public void load()
    {
        mute = PlayerPrefs.GetInt("mute", 0) == 1;
    }

    public void save()
    {
        PlayerPrefs.SetInt("mute", mute ? 1 : 0);
        PlayerPrefs.Save();
    }
}
