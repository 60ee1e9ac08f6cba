/*
 * Drives the in-race HUD: it counts down the race clock, sends UI button messages on to the car,
 * ads, scene loading and settings, and swaps canvases through a small state machine. Setting
 * UiState calls ChangeState, which picks its fades from both the new state and the previous one
 * before recording the new state. Static counters survive scene reloads and decide how often
 * restarts and game overs show an interstitial. Awake publishes the instance that PlayerCar
 * reaches through Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameplayUIManager : MonoBehaviour
{
    public UI_Elements ui_Elements;
    /// <summary>
    /// Seconds left in the race; the default of 120 is a two-minute clock unless the Inspector sets
    /// another value.
    /// </summary>
    public float gameplayTime = 120f;
    private GameplayUIState uiState;
    public GameplayUIState UiState
    {
        get
        {
            return uiState;
        }
        // Assigning through ChangeState is what triggers the canvas fades, and uiState changes
        // only at its end.
        set
        {
            ChangeState(value);
        }
    }
    /// <summary>
    /// These are static so the counts carry over when the City scene reloads and this component is
    /// created again.
    /// </summary>
    private static int _restartCount;
    private static int _gameOverCount;
    private int _camFlag;
    public static GameplayUIManager Instance;

    void Awake()
    {
        Instance = this;

        ui_Elements.steerControl.SetActive(GameData.Control==1);
        ui_Elements.controlButton.ChangeText(GameData.Control == 0);
    }

    void Update()
    {
        gameplayTime -= Time.deltaTime;
        // When time runs out, the clock is clamped to 0 so the display shows 0 : 00, the race ends
        // through RaceManager, and the component disables itself so Update does not end the race
        // again.
        if (gameplayTime <= 0)
        {
            gameplayTime = 0f;
            RaceManager.Instance.EndRace(false, false,true);
            enabled = false;
        }

        min = (int)(gameplayTime / 60);
        // For example, 75.4 seconds gives min 1 and sec 15; 65 seconds shows "1 : 05".
        sec = Mathf.FloorToInt(gameplayTime - min * 60);
        ui_Elements.timerText.text = string.Format("{0} : {1:00}", min, sec);
    }

    float min, sec;

    public void Click(string message)
    {
        Singleton<ButtonClickSound>.Instance.Play();
        switch (message)
        {
            case "Pause":
            {
                    UiState = GameplayUIState.Pause;    
            }break;
            case "Resume":
            {
                    AudioListener.volume = 1f;
                    UiState = GameplayUIState.Gameplay;
            }break;
            case "Garage":
            {
                    UiState = GameplayUIState.Garage;
            }break;
            case "Menu":
            {
                AudioListener.volume = 1f;

                    // Before the Garage scene loads, the banner is destroyed and reloaded at the
                    // top and an interstitial is requested.
                    Singleton<AdMob_Manager>.Instance.DestroyBanner();
                    Singleton<AdMob_Manager>.Instance.ShowInterstitial();
                    Singleton<AdMob_Manager>.Instance.LoadBanner(TextAnchor.UpperCenter, GADBannerSize.SMART_BANNER, false);
                    // Time scale is reset here because Pause and GameOver set it to 0, and that
                    // value would carry into the next scene.
                    Time.timeScale = 1f;
                    // The loading object loads the scene named here once its own timer passes five
                    // seconds.
                    LoadingScript.LevelName = "Garage";
                    Singleton<LoadingScript>.Instance.gameObject.SetActive(true);   
            }break;
            case "Rate":
            {
                    Application.OpenURL(Singleton<GameManager>.Instance.GameUrl + Singleton<GameManager>.Instance.BundleId);
            }break;
            case "Play Again":
            {
                // Every fourth restart shows an interstitial, with the count going 1, 2, 3, 4
                // before it returns to 0. Next and GameOverReplay lower the count first, so their
                // restarts add nothing unless it was already 0.
                _restartCount++;
                AudioListener.volume = 1f;
                    Singleton<AdMob_Manager>.Instance.DestroyBanner();
                    Singleton<AdMob_Manager>.Instance.LoadBanner(TextAnchor.UpperCenter, GADBannerSize.SMART_BANNER, false);
                    if (_restartCount >= 4)
                    {
                        Singleton<AdMob_Manager>.Instance.ShowInterstitial();
                        _restartCount = 0;
                    }
                    Time.timeScale = 1f;
                    // Keeps the loading overlay up after City loads, until RaceManager hides it.
                    Singleton<LoadingScript>.Instance.DontHideAutomat = true;
                    LoadingScript.LevelName = "City";
                    Singleton<LoadingScript>.Instance.gameObject.SetActive(true);   
            }break;
            case "Control":
            {
                    // Toggles between 0 (tilt) and 1 (touch); the setter saves at once, and the
                    // button label and touch controls are refreshed to match.
                    GameData.Control = GameData.Control == 1 ? 0 : 1;
                    ui_Elements.controlButton.ChangeText(GameData.Control == 0);
                    ui_Elements.steerControl.SetActive(GameData.Control == 1);
                    
            }break;
            case "Reset":
            {
                    PlayerCar.Instance.Reset();
            }break;
            case "Next":
            {
                    // Level 20 is the last one, so Next does nothing there.
                    if (Singleton<GameManager>.Instance.currentLevelIndex == 20)
                    {
                        return;
                    }
                    Singleton<GameManager>.Instance.currentLevelIndex ++;
                    if (_restartCount > 0)
                    {                        
                        _restartCount --;
                    }
                    // The count was just lowered, so it stays at 3 or below and the Play Again
                    // check cannot reach 4; this is the only interstitial requested on Next.
                    Singleton<AdMob_Manager>.Instance.ShowInterstitial();
                    goto case "Play Again";
            }
            case "Car_1":
            {
                    GameData.PlayerCarIndex = 0;
                    goto case "Play Again";
            }
            case "Car_2":
            {
                    GameData.PlayerCarIndex = 1;
                    goto case "Play Again";
            }
            case "Car_3":
            {
                    GameData.PlayerCarIndex = 2;
                    goto case "Play Again";
            }
            case "MoreGames":
            {
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=veldevan+Games");    
            }break;
            case "GameOverReplay":
            {
                // Every third game-over replay shows an interstitial. Like Next, it lowers the
                // restart count first, so Play Again adds no net restart unless the count was 0.
                _gameOverCount ++;
                if (_gameOverCount >= 3)
                {
                    Singleton<AdMob_Manager>.Instance.ShowInterstitial();
                    _gameOverCount = 0;
                }
                if(_restartCount > 0)
                {
                    _restartCount--;
                }
                    goto case "Play Again";
            }
        }
    }

    public void CarHandBrake(bool brake)
    {
        PlayerCar.Instance.vehicleControl.CarHandBrake(brake);
    }

    public void CarShift(bool shift)
    {
        PlayerCar.Instance.vehicleControl.CarShift(shift);
    }

    public void CarAccelForward(float value)
    {
        PlayerCar.Instance.vehicleControl.CarAccelForward(value);
    }

    public void CarAccelBack(float value)
    {
        PlayerCar.Instance.vehicleControl.CarAccelBack(value);
    }

    public void CarSteer(float value)
    {
        PlayerCar.Instance.vehicleControl.CarSteer(value);
    }

    /// <summary>
    /// Fades depend on the current uiState as well as the target; for example, Gameplay closes the
    /// pause canvas only when coming from Pause and otherwise closes the countdown canvas.
    /// </summary>
    private void ChangeState(GameplayUIState target)
    {
        switch (target)
        {
            case GameplayUIState.CountDown:
            {
                    ui_Elements.gameplayCanvas.Fade(false);
                    ui_Elements.countDownCanvas.Fade(true);
            }break;
            case GameplayUIState.Gameplay:
            {
                    if (uiState == GameplayUIState.Pause)
                    {
                        ui_Elements.pauseCanvas.Fade(false);
                    }
                    else
                    {
                        ui_Elements.countDownCanvas.Fade(false);
                    }
                    ui_Elements.gameplayCanvas.Fade(true);
                    // Gameplay, Won and LastLevel run at normal speed; Pause and GameOver freeze
                    // the game with a time scale of 0.
                    Time.timeScale = 1f;
            }break;
            case GameplayUIState.Pause:
            {
                    // Audio is muted here and restored by the Resume, Menu and Play Again buttons,
                    // not by ChangeState.
                    AudioListener.volume = 0f;
                    ui_Elements.pauseCanvas.Fade(true);
                    ui_Elements.gameplayCanvas.Fade(false);
                    Time.timeScale = 0f;
            }break;
            case GameplayUIState.GameOver:
            {
                    ui_Elements.gameplayCanvas.Fade(false);
                    ui_Elements.gameOverCanvas.Fade(true);
                    Time.timeScale = 0f;
            }break;
            case GameplayUIState.Won:
            {
                    ui_Elements.gameplayCanvas.Fade(false);
                    ui_Elements.wonCanvas.Fade(true);
                    Time.timeScale = 1f;
            }break;
            case GameplayUIState.LastLevel:
            {
                    ui_Elements.gameplayCanvas.Fade(false);
                    ui_Elements.lastLevelCanvas.Fade(true);
                    Time.timeScale = 1f;
            }break;
            case GameplayUIState.Garage:
            {
                    // Only GameOver, Pause and Won have a fade into the garage; from any other
                    // state no canvas changes, although uiState still becomes Garage.
                    switch (uiState)
                    {
                        case GameplayUIState.GameOver:
                        {
                                ui_Elements.gameOverCanvas.Fade(false);
                                ui_Elements.garageCanvas.Fade(true);
                        }break;
                        case GameplayUIState.Pause:
                        {
                                ui_Elements.pauseCanvas.Fade(false);
                                ui_Elements.garageCanvas.Fade(true);
                        }break;
                        case GameplayUIState.Won:
                        {
                                ui_Elements.wonCanvas.Fade(false);
                                ui_Elements.garageCanvas.Fade(true);
                        }break;
                    }
            }break;
        }
        uiState = target;
    }
}
