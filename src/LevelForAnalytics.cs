using UnityEngine;

/// <summary>
/// How often a level was played and won, saved across starts and sent at each race's end.
/// </summary>
public class LevelForAnalytics
{
    private static string pLAYED = "8u#d!3";
    private static string wON = "q&7@w)";
    private int _level;
    private int _played;
    private int _won;

    public LevelForAnalytics(int level)
    {
        _level = level;
    }

    public void Load()
    {
        _played = PlayerPrefs.GetInt(pLAYED + _level, 0);
        _won = PlayerPrefs.GetInt(wON + _level, 0);
    }

    public void Record(string outcome, bool won)
    {
        _played++;
        if (won)
        {
            _won++;
        }
        PlayerPrefs.SetInt(pLAYED + _level, _played);
        PlayerPrefs.SetInt(wON + _level, _won);
        GoogleAnalytics.Instance.LogEvent("Level " + _level, outcome + ", Played: " + _played + ", Won: " + _won);
    }
}
