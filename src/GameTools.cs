/*
 * Shared static state and helpers: pause and garage flags, a table of analytics records for levels
 * 1 to 20, and thin wrappers over Unity's Debug logging and line drawing.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameTools
{
    /// <summary>
    /// PrecloseActions reads this to decide whether closing its dialog may restore normal time
    /// scale.
    /// </summary>
    public static bool paused;
    public static bool garage;

    /// <summary>
    /// Each key equals the number passed to its record's constructor.
    /// </summary>
    public static Dictionary<int, LevelForAnalytics> LevelsForAnalytics = new Dictionary<int, LevelForAnalytics>
    {
        {1, new LevelForAnalytics(1)},
        {2, new LevelForAnalytics(2)},
        {3, new LevelForAnalytics(3)},
        {4, new LevelForAnalytics(4)},
        {5, new LevelForAnalytics(5)},
        {6, new LevelForAnalytics(6)},
        {7, new LevelForAnalytics(7)},
        {8, new LevelForAnalytics(8)},
        {9, new LevelForAnalytics(9)},
        {10, new LevelForAnalytics(10)},
        {11, new LevelForAnalytics(11)},
        {12, new LevelForAnalytics(12)},
        {13, new LevelForAnalytics(13)},
        {14, new LevelForAnalytics(14)},
        {15, new LevelForAnalytics(15)},
        {16, new LevelForAnalytics(16)},
        {17, new LevelForAnalytics(17)},
        {18, new LevelForAnalytics(18)},
        {19, new LevelForAnalytics(19)},
        {20, new LevelForAnalytics(20)},
    };

    public static void LoadAnalyticsLevels()
    {
        // Calls Load on every record in the table; LoadingScript.Start is the caller.
        foreach (var keyValue in LevelsForAnalytics)
        {
            keyValue.Value.Load();
        }
    }

    public static void Log(object message)
    {
        Debug.Log(message);
    }

    public static void DrawLine(Vector3 start, Vector3 end, Color color)
    {
        Debug.DrawLine(start, end, color);
    }

}
