/// <summary>
/// The garage's four menu screens, built by Levels and handed to MenuButtons.
/// </summary>
[System.Serializable]
public class MenuScreens
{
    public UICanvas _mainMenu, _levels, _controls, _cars;
}
