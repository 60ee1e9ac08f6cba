/*
 * Activates the chosen car, hides the loading screen, and moves the UI from CountDown to Gameplay
 * after three seconds. Only the first EndRace call in a level acts: it records the outcome and
 * picks the ending screen.
 */
using UnityEngine;

/// <summary>
/// Starts the race with the chosen car and ends it once, in one of its four ways.
/// </summary>
public class RaceManager : MonoBehaviour
{
    public static RaceManager Instance;
    [SerializeField] private GameObject[] _cars;
    private bool _ended;

    void Awake()
    {
        Instance = this;
        _cars[GameData.PlayerCarIndex].SetActive(true);
    }

    void Start()
    {
        Singleton<LoadingScript>.Instance.DontHideAutomat = false;
        Singleton<LoadingScript>.Instance.gameObject.SetActive(false);
        GameplayUIManager.Instance.UiState = GameplayUIState.CountDown;
        Invoke("StartGameplay", 3f);
    }

    void StartGameplay()
    {
        GameplayUIManager.Instance.UiState = GameplayUIState.Gameplay;
    }

    public void EndRace(bool won, bool civilianHit, bool timeOut)
    {
        if (_ended)
        {
            return;
        }
        _ended = true;
        var level = Singleton<GameManager>.Instance.currentLevelIndex;
        // The reason is checked in order won, civilian hit, time out, else escaped; civilianHit
        // and timeOut both true record "Civilian Hit".
        GameTools.LevelsForAnalytics[level].Record(won ? "Won" : civilianHit ? "Civilian Hit" : timeOut ? "Time Out" : "Escaped", won);
        if (!won)
        {
            GameplayUIManager.Instance.UiState = GameplayUIState.GameOver;
        }
        else if (level == 20)
        {
            GameplayUIManager.Instance.UiState = GameplayUIState.LastLevel;
        }
        else
        {
            // The unlock only ever rises: winning level 3 with 7 unlocked leaves 7, and with 3
            // unlocked it becomes 4.
            if (GameData.UnlockedLevel <= level)
            {
                GameData.UnlockedLevel = level + 1;
            }
            GameplayUIManager.Instance.UiState = GameplayUIState.Won;
        }
    }
}
