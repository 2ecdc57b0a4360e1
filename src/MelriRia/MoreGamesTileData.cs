/*
 * Holds one more-games tile: image and game addresses, a wide flag and an app id, all settable
 * without checks.
 */
using MelriRia;

namespace MelriRia{
public class MoreGamesTileData{
	private string imageURL;
	private string gameURL;
	private bool wide;
	private string app;
	
	/// <summary>
	/// The chained assignment empties both addresses; app_id alone stays null until assigned.
	/// </summary>
	public MoreGamesTileData ()
	{
		ImageURL=GameURL=string.Empty;
		isWide=false;
	}
	
	public string ImageURL{
		get{
			return imageURL;
		}
		set{
			imageURL = value;
		}
	}
	
	public string GameURL{
		get{
			return gameURL;
		}
		set{
			gameURL = value;
		}
	}
	public bool isWide{
		get{
			return wide;
		}
		set{
			wide = value;
		}
	}
	
	public string app_id{
		get{
			return app;
		}
		set{
			app = value;
		}
	}
}
}
