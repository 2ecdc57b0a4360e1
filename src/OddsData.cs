/// <summary>
/// Holds the machine's symbol kinds.
/// </summary>
public class OddsData
{
	public enum SYMBOLS
	{
	}
}
