// Stand-in for UniRate, the plug-in that asks players to rate the game: it opens no store and
// shows no prompt. It takes the two answers that the game sends it by name and records the last,
// for the host to read.
using UnityEngine;

public class UniRate : MonoBehaviour
{
    static UniRate instance;

    /// <summary>The name of the last answer sent, null before any.</summary>
    public string lastAnswer;

    public static UniRate Instance
    {
        get
        {
            if (instance == null)
                instance = new GameObject("UniRate").AddComponent<UniRate>();
            return instance;
        }
    }

    void UniRateUserWantToRate()
    {
        lastAnswer = "UniRateUserWantToRate";
    }

    void UniRateUserDeclinedPrompt()
    {
        lastAnswer = "UniRateUserDeclinedPrompt";
    }
}
