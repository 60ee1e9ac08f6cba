/// <summary>
/// One value per race screen, each matching a canvas in UI_Elements.
/// </summary>
public enum GameplayUIState
{
    CountDown,
    Gameplay,
    Pause,
    GameOver,
    Won,
    LastLevel,
    Garage
}
