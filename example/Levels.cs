/*
 * Builds each of the three levels from plain objects and components, filling the fields a level
 * file would, with private serialized ones set through Set. Start registers the builders by name
 * and loads Loading. Engine.LoadLevel runs a builder and wakes the new active root objects only
 * after it returns, so the fields set here are already in place when scripts wake. Objects left
 * inactive here stay asleep until something activates them. Loading makes the game manager, its
 * ads and back screen, and the sound objects; Garage makes the menu; City makes the race.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's three levels built as objects, with every field set as the level files would set it.
/// Art is blank placeholders.
/// </summary>
public static class Levels
{
    /// <summary>
    /// Every ad and game link is this prefix followed by a bundle id.
    /// </summary>
    private const string StorePage = "https://play.google.com/store/apps/details?id=";

    /// <summary>
    /// Registers the levels with the engine and builds the first one.
    /// </summary>
    public static void Start()
    {
        Engine.Levels["Loading"] = Loading;
        Engine.Levels["Garage"] = Garage;
        Engine.Levels["City"] = City;
        Engine.LoadLevel("Loading");
    }

    private static void Loading()
    {
        Make("Loading").AddComponent<LoadingScript>();
        var manager = Make("GameManager").AddComponent<GameManager>();
        manager.GameUrl = StorePage;
        manager.BundleId = "com.example.citychase";
        // Textures and URLs are parallel arrays: GetAdTexture returns entry i of one together with
        // entry i of the other, so each pair must have the same length.
        Set(manager, "_mainAds", new[] { Blank<Texture>("MainAd0"), Blank<Texture>("MainAd1") });
        Set(manager, "_mainAdUrls", new[] { StorePage + "com.example.racer", StorePage + "com.example.puzzle" });
        Set(manager, "_backscreenAds", new[] { Blank<Texture>("BackscreenAd0") });
        Set(manager, "_backscreenAdUrls", new[] { StorePage + "com.example.drift" });
        // The back screen is a template that GameManager copies; it is never shown itself.
        var backScreen = Make("Preclose", manager.transform);
        backScreen.AddComponent<PrecloseActions>();
        var backscreenAd = Make("BackscreenAd", backScreen.transform);
        backscreenAd.AddComponent<RawImage>();
        backscreenAd.AddComponent<IASBanner>().IsBackscreen = true;
        // Because it is inactive, waking the GameManager object does not reach it or its ad child.
        backScreen.SetActive(false);
        Set(manager, "_backScreen", backScreen);
        var click = Make("ButtonClickSound");
        click.AddComponent<AudioSource>();
        click.AddComponent<ButtonClickSound>();
        var music = Make("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<MainAudio>();
    }

    private static void Garage()
    {
        var screens = new MenuScreens
        {
            _mainMenu = Screen("MainMenu", true),
            _levels = Screen("Levels", false),
            _controls = Screen("Controls", false),
            _cars = Screen("Cars", false)
        };
        Set(Make("Menu").AddComponent<MenuButtons>(), "_menuScreens", screens);
        // Buttons are named 1 to 20 under the Levels screen, and every button except level 1 gets
        // a Lock image. Level 20 is the last level in RaceManager.EndRace.
        for (int i = 1; i <= 20; i++)
        {
            var button = Make(i.ToString(), screens._levels.transform);
            button.AddComponent<Image>();
            button.AddComponent<LevelButton>();
            if (i > 1)
            {
                Make("Lock", button.transform).AddComponent<Image>();
            }
        }
        var banner = Make("AdBanner", screens._mainMenu.transform);
        banner.AddComponent<RawImage>();
        banner.AddComponent<IASBanner>();
        var sound = Make("SoundButton", screens._mainMenu.transform);
        var soundButton = sound.AddComponent<ImgButton>();
        soundButton.onSprite = Blank<Sprite>("SoundOn");
        soundButton.offSprite = Blank<Sprite>("SoundOff");
        sound.AddComponent<Image>().sprite = soundButton.onSprite;
    }

    private static void City()
    {
        var gameplay = Screen("Gameplay", true);
        var pause = Screen("Pause", false);
        var control = Make("ControlButton", pause.transform);
        control.AddComponent<Text>();
        var controlButton = control.AddComponent<TextButton>();
        controlButton.onText = "Tilt";
        controlButton.offText = "Touch";
        var timer = Make("Timer", gameplay.transform).AddComponent<Text>();
        Make("UI").AddComponent<GameplayUIManager>().ui_Elements = new UI_Elements
        {
            countDownCanvas = Screen("CountDown", false),
            gameplayCanvas = gameplay,
            pauseCanvas = pause,
            gameOverCanvas = Screen("GameOver", false),
            wonCanvas = Screen("Won", false),
            lastLevelCanvas = Screen("LastLevel", false),
            garageCanvas = Screen("Garage", false),
            steerControl = Make("SteerControl", gameplay.transform),
            controlButton = controlButton,
            timerText = timer,
            distanceFill = Bar("Distance", gameplay.transform),
            thiefLifeFill = Bar("ThiefLife", gameplay.transform)
        };
        // Path 0 is a closed loop of four points that wraps back to its first point. With only two
        // points, path 1 is driven back and forth.
        Make("Paths").AddComponent<PathScript>().Interfaces = new List<Spline>
        {
            new Spline { Points = new List<Vector3> { new Vector3(0f, 0f, 60f), new Vector3(-4f, 0f, 60f), new Vector3(-4f, 0f, 20f), new Vector3(0f, 0f, 20f) } },
            new Spline { Points = new List<Vector3> { new Vector3(-4f, 0f, -60f), new Vector3(-4f, 0f, -20f) } }
        };
        var thief = Make("Thief");
        thief.tag = "Ai";
        // The thief starts on path 0's last point and heads for point 0 first, which is 40 units
        // up z, or 5 seconds at speed 8.
        thief.transform.position = new Vector3(0f, 0f, 20f);
        // _path stays 0, so the thief drives path 0.
        Set(thief.AddComponent<AiCar>(), "_speed", 8f);
        var civilian = Make("Civilian");
        civilian.tag = "Civilian";
        // Starts on path 1's second point and heads first for (-4, 0, -60), 40 units down z.
        civilian.transform.position = new Vector3(-4f, 0f, -20f);
        var civilianCar = civilian.AddComponent<CivilianCar>();
        Set(civilianCar, "_path", 1);
        Set(civilianCar, "_speed", 6f);
        // Starts disabled, so its Update does not run until something enables it. HideIfNotVisible
        // receives this reference.
        civilianCar.enabled = false;
        Set(civilian.AddComponent<HideIfNotVisible>(), "_civilian", civilianCar);
        Wall("WallRight", 6f);
        Wall("WallLeft", -10f);
        // One car per choosable model, each left inactive. RaceManager's Awake activates
        // _cars[GameData.PlayerCarIndex], so the index must be 0 to 2, and index 0 is Car_1.
        var cars = new GameObject[3];
        for (int i = 0; i < cars.Length; i++)
        {
            cars[i] = Make("Car_" + (i + 1));
            cars[i].AddComponent<Rigidbody>();
            cars[i].AddComponent<VehicleControl>();
            var car = cars[i].AddComponent<PlayerCar>();
            car.maxDistance = 100f;
            Set(car, "_armor", 0.5f);
            Set(car, "_red", Make("RedFlare", cars[i].transform).AddComponent<LensFlare>());
            Set(car, "_blue", Make("BlueFlare", cars[i].transform).AddComponent<LensFlare>());
            cars[i].SetActive(false);
        }
        Set(Make("RaceManager").AddComponent<RaceManager>(), "_cars", cars);
    }

    /// <summary>
    /// Objects made without a parent are roots, which LoadLevel wakes now and destroys at the next
    /// load unless they are kept.
    /// </summary>
    private static GameObject Make(string name, Transform parent = null)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        return gameObject;
    }

    private static UICanvas Screen(string name, bool shown)
    {
        var screen = Make(name).AddComponent<UICanvas>();
        screen.gameObject.SetActive(shown);
        return screen;
    }

    private static FillImage Bar(string name, Transform parent)
    {
        return new FillImage { image = Make(name, parent).AddComponent<Image>(), good = Color.green, middle = Color.yellow, bad = Color.red };
    }

    private static void Wall(string name, float x)
    {
        var wall = Make(name);
        wall.transform.position = new Vector3(x, 0f, 0f);
        // With the default zero center, each wall spans z from -100 to 100 and is 1 wide. The two
        // walls stand at x 6 and x -10.
        wall.AddComponent<BoxCollider>().size = new Vector3(1f, 4f, 200f);
    }

    private static T Blank<T>(string name) where T : Object, new()
    {
        // Art needs no file: a new empty texture or sprite that carries only its name, which State
        // prints.
        return new T { name = name };
    }

    /// <summary>
    /// Sets a field the level file holds, a private [SerializeField] one too, as the engine's
    /// loader does.
    /// </summary>
    private static void Set(object target, string field, object value)
    {
        // GetField searches only the object's own class for private fields, not the private fields
        // of a base class. An unknown name makes GetField return null, so SetValue throws.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
    }
}
