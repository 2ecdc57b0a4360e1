/*
 * Holds an interstitial ad's image address, target address and placement name in plain get-set
 * properties.
 */
using MelriRia;

public class InterstitialData{
	private string imageURL;
	private string adURL;
	private string placementName;

	/// <summary>
	/// Both addresses start empty; placement stays null until assigned.
	/// </summary>
	public InterstitialData ()
	{
		ImageURL = string.Empty;
		AdURL = string.Empty;
	}
	
	public string ImageURL{
		get{
			return imageURL;
		}
		set{
			imageURL = value;
		}
	}

	public string AdURL{
		get{
			return adURL;
		}
		set{
			adURL = value;
		}
	}

	public string placement{
		get{
			return placementName;
		}
		set{
			placementName = value;
		}
	}
}
