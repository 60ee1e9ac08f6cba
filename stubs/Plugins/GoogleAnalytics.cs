// Stand-in of the analytics plug-in: no service is reached; each event is printed and kept.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalytics
{
    public static GoogleAnalytics Instance = new GoogleAnalytics();
    public List<string> Events = new List<string>();

    public void LogEvent(string category, string action)
    {
        Events.Add(category + ": " + action);
        Debug.Log("Analytics: " + category + ": " + action);
    }
}
