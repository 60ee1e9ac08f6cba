/*
 * Runs the main menu's flow of screens: main menu, level list, control choice, car choice, then
 * loading the City scene. Each step fades one MenuScreens panel out and the next one in, and
 * LevelButton calls LevelButtonsClick to store the chosen level. The static showCars flag lets
 * another scene ask for the car panel to open straight away on the next Start.
 */
using UnityEngine;

public class MenuButtons : MonoBehaviour {

	[SerializeField] private MenuScreens _menuScreens;

    public static bool showCars;

    void Awake()
    {
        Instance = this;
    }
	void Start ()
	{
	    if (showCars)
	    {
            // The flag is cleared after use, so only the first Start after it is set skips ahead.
            _menuScreens._levels.Fade(false);
            ShowCars();
            showCars = false;
	    }
	}

    public static MenuButtons Instance;
    public void Click(string message)
    {
        Singleton<ButtonClickSound>.Instance.Play();
        switch (message)
        {
            case "PlayGame":
            {
            	Singleton<AdMob_Manager>.Instance.ShowBanner(false);
            	_menuScreens._mainMenu.Fade(false);
            	_menuScreens._levels.Fade(true);
            }break;
            case "Car_1":
            {
                GameData.PlayerCarIndex = 0;
                LoadGameScene();
            }break;
            case "Car_2":
            {
                GameData.PlayerCarIndex = 1;
                LoadGameScene();
            }break;
            case "Car_3":
            {
                GameData.PlayerCarIndex = 2;
                LoadGameScene();
            }break;
			case "Touch":
            {
            	// Touch sets Control to 1 and Tilt sets it to 0, the values PlayerCar and
            	// GameplayUIManager read.
            	GameData.Control = 1;
            	ShowCars();
            }break;
			case "Tilt":
            {
            	GameData.Control = 0;
				ShowCars();
			}break;
			case "MoreGames":
            {
				Application.OpenURL("https://play.google.com/store/apps/developer?id=veldevan+Games");
			}break;
			case "BackFromCars":
            {
            	_menuScreens._cars.Fade(false);
            	_menuScreens._controls.Fade(true);
			}break;
			case "BackFromControls":
			{
				_menuScreens._controls.Fade(false);
				_menuScreens._levels.Fade(true);
			}break;
		}
	}

	public void LevelButtonsClick (int levelIndex)
    {
		Singleton<GameManager>.Instance.currentLevelIndex = levelIndex;
        ShowControls();
	}

	private void ShowControls()
    {
		_menuScreens._levels.Fade(false);
		_menuScreens._controls.Fade(true);
	}

	void ShowCars()
    {
		_menuScreens._controls.Fade(false);
		_menuScreens._cars.Fade(true);
	}

    /// <summary>
    /// Follows GameplayUIManager's Play Again path: an interstitial, a fresh top banner, and
    /// DontHideAutomat so the loading screen stays up after City loads.
    /// </summary>
    private void LoadGameScene()
    {
		_menuScreens._cars.Fade(false);
		Singleton<AdMob_Manager>.Instance.ShowInterstitial();
		Singleton<AdMob_Manager>.Instance.DestroyBanner();
		Singleton<AdMob_Manager>.Instance.LoadBanner(TextAnchor.UpperCenter, GADBannerSize.SMART_BANNER, false);
        Singleton<LoadingScript>.Instance.DontHideAutomat = true;
        LoadingScript.LevelName = "City";
        Singleton<LoadingScript>.Instance.gameObject.SetActive(true);
	}
}
