/// <summary>
/// Holds four integer settings for flying sacks: a probability, a minimum interval between sacks,
/// and a minimum and maximum win amount, each starting at a fixed default and changeable through
/// plain properties.
/// </summary>
public class FlyingSackData
{
    /// <summary>
    /// The defaults are read only by the constructor, which gives probability 120, interval 40 and
    /// win range 10 to 20.
    /// </summary>
    private readonly int DEFAULT_FLY_SACK_PROBABILITY = 120;
    private readonly int DEFAULT_FLY_SACK_MIN_INTERVAL_BETWEEN_SACKS = 40;
    private readonly int DEFAULT_FLY_SACK_MIN_WIN_AMOUNT = 10;
    private readonly int DEFAULT_FLY_SACK_MAX_WIN_AMOUNT = 20;
    private int _probability;
    private int _minIntervalBetweenSacks;
    private int _minWinAmount;
    private int _maxWinAmount;

    public FlyingSackData()
    {
        probability = DEFAULT_FLY_SACK_PROBABILITY;
        minIntervalBetweenSacks = DEFAULT_FLY_SACK_MIN_INTERVAL_BETWEEN_SACKS;
        maxWinAmount = DEFAULT_FLY_SACK_MAX_WIN_AMOUNT;
        minWinAmount = DEFAULT_FLY_SACK_MIN_WIN_AMOUNT;
    }

    /// <summary>
    /// No setter checks its value, so a caller can make minWinAmount larger than maxWinAmount or
    /// set negative numbers.
    /// </summary>
    public int probability
    {
        get { return _probability; }
        set { _probability = value; }
    }

    public int minIntervalBetweenSacks
    {
        get { return _minIntervalBetweenSacks; }
        set { _minIntervalBetweenSacks = value; }
    }

    public int minWinAmount
    {
        get { return _minWinAmount; }
        set { _minWinAmount = value; }
    }

    public int maxWinAmount
    {
        get { return _maxWinAmount; }
        set { _maxWinAmount = value; }
    }
}
