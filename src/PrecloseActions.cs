/*
 * Handles the exit dialog's buttons. Yes logs the choice and quits. No and Rate log the choice,
 * restore the banner and audio, clear GameManager's Preclose flag and destroy the dialog, and Rate
 * also opens the game's URL.
 */
using UnityEngine;

public class PrecloseActions : MonoBehaviour {

    public void ButtonClick(string message)
    {
        switch (message)
        {
            case "Yes":
                {
                    GoogleAnalytics.Instance.LogEvent("Back Screen", "Yes Clicks");
                    Application.Quit();
                }
                break;
            case "No":
                {
	                // Time scale goes back to 1 only if the game was not paused, so closing the
	                // dialog over a paused game leaves it frozen.
	                if (!GameTools.paused)
	                {
                        Time.timeScale = 1f;
	                }
                    Singleton<GameManager>.Instance.Preclose = false;
                    Singleton<AdMob_Manager>.Instance.ShowBanner(true);
                    GoogleAnalytics.Instance.LogEvent("Back Screen", "No Clicks");
                    AudioListener.volume = 1f;
                    Destroy(gameObject);
                }
                break;
            case "Rate":
                {
                    Singleton<AdMob_Manager>.Instance.ShowBanner(true);
                    GoogleAnalytics.Instance.LogEvent("Back Screen", "Rate Clicks");
                    AudioListener.volume = 1f;
                    Singleton<GameManager>.Instance.Preclose = false;
                    Application.OpenURL(Singleton<GameManager>.Instance.GameUrl + Singleton<GameManager>.Instance.BundleId);
                    if (!GameTools.paused)
                    {
                        Time.timeScale = 1f;
                    }
                    Destroy(gameObject);
                }
                break;
        }
    }
}
