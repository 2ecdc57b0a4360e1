/*
 * Keeps a mute setting in one lazily created shared instance, applies it to the global
 * AudioListener volume, and saves it after each toggle.
 */
using UnityEngine;

public class GameSettingsManager
{
    SettingsData data;
	public static GameSettingsManager instance;
	
	public GameSettingsManager()
	{
		data = new SettingsData();
		data.load();
	    if (data.mute)
	    {
	        AudioListener.volume = 0;
	    }
	    else
	    {
	        AudioListener.volume = 1;
	    }

	}

	public static GameSettingsManager sharedManager()
	{
		// The first call builds the instance, which loads the settings and sets the volume.
		if (instance == null)
		{
			instance = new GameSettingsManager();
		}
		
		return instance;
	}
	
	public void toggleMute()
	{
	    data.mute = !data.mute;
		
	    if (data.mute)
	    {
	        AudioListener.volume = 0;
	    }
	    else
	    {
	        AudioListener.volume = 1;
	    }

	    data.save();
	}
	
	public bool getMuteSetting()
	{
		return data.mute;
	}


}
