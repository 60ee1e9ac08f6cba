/*
 * Gathers the race screens, controls, timer and two bars that Levels.City builds and hands to
 * GameplayUIManager.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class UI_Elements
{
    public UICanvas countDownCanvas, gameplayCanvas, pauseCanvas, gameOverCanvas, wonCanvas, lastLevelCanvas, garageCanvas;
    public GameObject steerControl;
    public TextButton controlButton;
    public Text timerText;
    public FillImage distanceFill;
    public FillImage thiefLifeFill;
}
