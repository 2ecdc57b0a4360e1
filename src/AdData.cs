/// <summary>
/// Holds an ad's image URL, link URL and display time in seconds; the constructor starts both
/// strings empty rather than null and the duration at 5.
/// </summary>
public class AdData
{
    string _image_URL;
    string _ad_URL;
    int _duration;

    public AdData ()
    {
        ImageURL = string.Empty;
        AdURL = string.Empty;
        Duration_Sec = 5;
    }

    public string ImageURL { get { return _image_URL; } set { _image_URL = value; } }
    public string AdURL { get { return _ad_URL; } set { _ad_URL = value; } }
    public int Duration_Sec { get { return _duration; } set { _duration = value; } }
}
