/*
 * Holds player settings and progress in static fields, each mirrored to PlayerPrefs under its own
 * key string. Most setters write the new value through at once, so the field and the saved
 * preference stay in step, while FirstTime only changes the field. Until LoadData runs, the
 * getters return C# defaults (false or 0) rather than saved values or the defaults LoadData
 * supplies. LogData prints the current state for debugging.
 */
using UnityEngine;

public class GameData
{
    /// <summary>
    /// The key strings are opaque PlayerPrefs names; changing one loses any value already saved
    /// under the old key.
    /// </summary>
    private static string tOUCH_TUTORIAL_SHOWN = "27fj*&";
    public static string TOUCH_TUTORIAL_SHOWN{get{return tOUCH_TUTORIAL_SHOWN;}}
    private static bool touchTutorialShown;
    /// <summary>
    /// Setting this writes through to PlayerPrefs at once; LoadData reads it back.
    /// </summary>
    public static bool TouchTutorialShown
    {
        get
        {
            return touchTutorialShown;
        }
        set
        {
            touchTutorialShown = value;
            // Booleans are stored as 1 or 0 because PlayerPrefs has no bool type, and LoadData
            // reads only 1 as true.
            PlayerPrefs.SetInt(TOUCH_TUTORIAL_SHOWN, touchTutorialShown? 1:0);
        }
    }

    private static string tILT_TUTORIAL_SHOWN = "6t%k#r";
    public static string TILT_TUTORIAL_SHOWN { get { return tILT_TUTORIAL_SHOWN; } }
    private static bool tiltTutorialShown;
    public static bool TiltTutorialShown
    {
        get
        {
            return tiltTutorialShown;
        }
        set
        {
            tiltTutorialShown = value;
            PlayerPrefs.SetInt(TILT_TUTORIAL_SHOWN, tiltTutorialShown ? 1 : 0);
        }
    }

    private static string uNLOCKED_LEVEL = "9rui&64";
    public static string UNLOCKED_LEVEL { get { return uNLOCKED_LEVEL; } }
    private static int unlockedLevel;
    /// <summary>
    /// Setting this saves immediately; LoadData restores it, defaulting to level 1.
    /// </summary>
    public static int UnlockedLevel
    {
        get
        {
            return unlockedLevel;
        }
        set
        {
            unlockedLevel = value;
            // There is no range check, so any number assigned, including 0 or a negative one, is
            // saved as it is.
            PlayerPrefs.SetInt(UNLOCKED_LEVEL, unlockedLevel);
        }
    }

    private static string mUSIC = "wioe(1(01(^%";
    public static string MUSIC { get { return mUSIC; } }
    private static int music;
    /// <summary>
    /// Zero means on and any other value means off, which is how LogData reports it.
    /// </summary>
    public static int Music
    {
        get
        {
            return music;
        }
        set
        {
            music = value;
            PlayerPrefs.SetInt(mUSIC, value);
        }
    }

    private static string sOUNDS = "|W@)(";
    public static string SOUNDS { get { return sOUNDS; } }
    private static int sounds;
    public static int Sounds
    {
        get
        {
            return sounds;
        }
        set
        {
            sounds = value;
            PlayerPrefs.SetInt(sOUNDS, value);
        }
    }

    private static string cONTROL = "*(&^%$R";
    public static string CONTROL { get { return cONTROL; } }
    private static int control;
    /// <summary>
    /// 0 selects tilt steering and 1 touch controls; GameplayUIManager and PlayerCar read it that
    /// way.
    /// </summary>
    public static int Control
    {
        get
        {
            return control;
        }
        set
        {
            control = value;
            PlayerPrefs.SetInt(cONTROL, value);
        }
    }

    private static string fIRST_TIME = "23942u38sfnds";
    public static string FIRST_TIME { get { return fIRST_TIME; } }
    private static bool firstTime;
    public static bool FirstTime
    {
        get
        {
            return firstTime;
        }
        set
        {
            firstTime = value;
        }
    }

    private static string PLAYER_CAR_INDEX = "23298&";
    private static int playerCarIndex;
    /// <summary>
    /// The car buttons Car_1, Car_2 and Car_3 set this to 0, 1 and 2.
    /// </summary>
    public static int PlayerCarIndex
    {
        get
        {
            return playerCarIndex;
        }
        set
        {
            playerCarIndex = value;
            PlayerPrefs.SetInt(PLAYER_CAR_INDEX, value);
        }
    }

    private static string FIRST_LEVEL_INTRO_SHOWN_SAVE_NAME = "&*^%RJN";
    private static bool firstLevelIntroShown;
    public static bool FirstLevelIntroShown
    {
        get
        {
            return firstLevelIntroShown;
        }
        set
        {
            firstLevelIntroShown = value;
            PlayerPrefs.SetInt(FIRST_LEVEL_INTRO_SHOWN_SAVE_NAME, firstLevelIntroShown ? 1 : 0);
        }
    }
    
    public static int[] CarUnlockLevels = {3,5,7,9,11,13,15};

    /// <summary>
    /// Restores every value that a setter saves; FirstTime is never saved.
    /// </summary>
    public static void LoadData()
    {
        // With no saved level, the default of 1 leaves only the first level open.
        unlockedLevel = PlayerPrefs.GetInt(UNLOCKED_LEVEL, 1);
        // Because the stored value is compared with 1, any other number, not just 0, reads as
        // false.
        touchTutorialShown = PlayerPrefs.GetInt(TOUCH_TUTORIAL_SHOWN, 0) == 1;
        tiltTutorialShown = PlayerPrefs.GetInt(TILT_TUTORIAL_SHOWN, 0) == 1;
        // Missing audio and control keys default to 0, which LogData reports as music on, sound on
        // and tilt control.
        music = PlayerPrefs.GetInt(mUSIC, 0);
        sounds = PlayerPrefs.GetInt(sOUNDS, 0);
        control = PlayerPrefs.GetInt(cONTROL, 0);
        playerCarIndex = PlayerPrefs.GetInt(PLAYER_CAR_INDEX, 0);
        firstLevelIntroShown = PlayerPrefs.GetInt(FIRST_LEVEL_INTRO_SHOWN_SAVE_NAME, 0) == 1;
    }

    /// <summary>
    /// Output goes through GameTools.Log.
    /// </summary>
    public static void LogData()
    {
        // Zero prints as On or Tilt and any other number as Off or Touch; the car index and the
        // intro flag are not printed.
        GameTools.Log(string.Format("Sound Is {0}\nMusic Is {1}\nControl IS {2}\nTouch Tutorial Is {3}\nTilt Tutorial Is {4}\nUnlocked Level: {5}", 
            sounds==0?"On":"Off", music==0?"On":"Off", control==0?"Tilt":"Touch", touchTutorialShown?"Shown":"Not Shown", tiltTutorialShown?"Shown":"Not Shown", unlockedLevel));
    }

}
