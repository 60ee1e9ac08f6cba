/*
 * Plays the game end to end as a player would and checks what each screen and rule leaves behind.
 * Every test starts afresh through Game.Start, Game.Menu or Game.Race, feeds typed lines to
 * Game.Play, then reads the scene through GameObject.Find, component fields, GameData, analytics
 * events and the printed text. Game.Race lands inside a race with the chosen level and car, so
 * most tests begin there. Tests share the engine's static state and run one at a time.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    [Fact]
    public void LoadingOverlayLoadsTheMenuAndHides()
    {
        Game.Start();
        Assert.True(Game.Shown("Loading"));
        Game.Play("wait 6");
        Assert.Equal("Garage", Application.loadedLevelName);
        Assert.False(Game.Shown("Loading"));
    }

    [Fact]
    public void MenuLeadsThroughItsScreensToTheRace()
    {
        // Backing out of the car and control screens in turn must return to the level list, so
        // level 1 can be picked again.
        Game.Menu("click Menu Click PlayGame", "click 1 Click", "click Menu Click Touch", "click Menu Click BackFromCars", "click Menu Click BackFromControls");
        Assert.True(Game.Shown("Levels"));
        var output = Game.Play("click 1 Click", "click Menu Click Tilt", "click Menu Click MoreGames", "click Menu Click Car_3", "wait 6");
        Assert.Contains("Page opened: https://play.google.com/store/apps/developer", output);
        Assert.Contains("Ad: interstitial shown", output);
        // 0 is what the Tilt click leaves; in SavedSettingsAreBackAtTheNextStart a Control of 1
        // prints as Touch.
        Assert.Equal(0, GameData.Control);
        Assert.Equal("City", Application.loadedLevelName);
    }

    [Fact]
    public void LockedLevelIsIgnoredAndUnlockedOneIsChosen()
    {
        Game.Start();
        GameData.UnlockedLevel = 3;
        Game.Play("wait 6", "click Menu Click PlayGame", "click 4 Click");
        // The second Image under a level button must be on only for a level above UnlockedLevel:
        // off for 3, on for 4, whose click must not move on.
        Assert.False(GameObject.Find("3").transform.GetComponentsInChildren<Image>()[1].enabled);
        Assert.True(GameObject.Find("4").transform.GetComponentsInChildren<Image>()[1].enabled);
        Game.Play("click 3 Click");
        Assert.Equal(3, Singleton<GameManager>.Instance.currentLevelIndex);
        Assert.True(Game.Shown("Controls"));
    }

    [Fact]
    public void RaceStartsWithTheChosenCarAndACountdown()
    {
        Game.Race(car: "Car_3");
        Assert.Equal("Car_3", PlayerCar.Instance.name);
        Assert.False(Game.Shown("Car_2") || Game.Shown("Loading"));
        Assert.True(Game.Shown("CountDown"));
        Game.Play("wait 3");
        Assert.True(Game.Shown("Gameplay") && !Game.Shown("CountDown"));
    }

    [Fact]
    public void ClockCountsDownAndTimeOutEndsTheRaceOnce()
    {
        Game.Race();
        Game.Play("wait 54.5");
        Assert.Equal("1 : 04", Game.Get<Text>("Timer").text);
        // Assert.Single shows the time out is logged once, not again on later frames.
        Game.Play("wait 65");
        Assert.True(Game.Shown("GameOver"));
        Assert.Single(GoogleAnalytics.Instance.Events, e => e.Contains("Time Out"));
    }

    [Fact]
    public void ThiefEscapesAtTheEndOfTheDistanceBar()
    {
        Game.Race();
        Game.Play("place Car_2 0 0 -50", "wait 0.1");
        // At z -50 the bar already lies in the band that FillBarColourFollowsItsBands colours bad,
        // 0.65 and up; at -80 the race ends.
        Assert.InRange(Game.Ui.distanceFill.fillAmount, 0.65f, 0.99f);
        Game.Play("place Car_2 0 0 -80", "wait 1");
        Assert.True(Game.Shown("GameOver"));
        Assert.Single(GoogleAnalytics.Instance.Events, e => e.Contains("Escaped"));
    }

    [Fact]
    public void HitsOnTheThiefWinAndUnlockTheNextLevel()
    {
        Game.Race();
        Game.Play("hit Thief 5", "hit Thief 5", "hit Thief 5");
        // Each counted hit takes a quarter here: 1 - 3 x 0.25 = 0.25, checked to three places, and
        // the fourth hit wins.
        Assert.Equal(0.25f, Game.Ui.thiefLifeFill.fillAmount, 3);
        Game.Play("hit Thief 5");
        Assert.True(Game.Shown("Won"));
        Assert.Equal(2, GameData.UnlockedLevel);
    }

    [Fact]
    public void RaceButtonsPauseResumeAndLeave()
    {
        Game.Race();
        Game.Play("click UI Click Pause");
        // Neither value is negative here, so a sum of 0 means time and sound are both stopped and
        // a sum of 2 means both are back at 1.
        Assert.Equal(0f, Time.timeScale + AudioListener.volume);
        Game.Play("click UI Click Resume");
        Assert.Equal(2f, Time.timeScale + AudioListener.volume);
        Game.Play("click UI Click Pause", "click UI Click Garage", "click UI Click Car_1", "wait 6");
        Assert.Equal("Car_1", PlayerCar.Instance.name);
        Assert.Contains("id=com.example.citychase", Game.Play("click UI Click Rate"));
        Game.Play("click UI Click Menu", "wait 6");
        Assert.Equal("Garage", Application.loadedLevelName);
    }

    [Fact]
    public void PedalsBrakeAndSteerDriveTheCar()
    {
        Game.Race();
        Game.Play("click UI CarAccelForward 1", "click UI CarSteer 1", "wait 1");
        var car = PlayerCar.Instance.transform;
        // With yaw 0 forward is (0, 0, 1), so driving raises z; y > 0 only shows the yaw moved, as
        // angles are kept in 0 to 360 and -5 reads 355.
        Assert.True(car.position.z > 0f && car.eulerAngles.y > 0f);
        Game.Play("click UI CarHandBrake true", "wait 0.1");
        Assert.Equal(0f, car.rigidbody.velocity.magnitude);
    }

    [Fact]
    public void EmergencyLightsSwapEveryTenthOfASecond()
    {
        Game.Race();
        Game.Play("wait 0.05");
        var red = Game.Get<LensFlare>("RedFlare").enabled;
        // The test expects red and blue to differ at every read and red to have flipped one tenth
        // later.
        Assert.NotEqual(red, Game.Get<LensFlare>("BlueFlare").enabled);
        Game.Play("wait 0.1");
        Assert.NotEqual(red, Game.Get<LensFlare>("RedFlare").enabled);
    }

    [Fact]
    public void CivilianDrivesOnlyWhileVisible()
    {
        Game.Race();
        var civilian = GameObject.Find("Civilian").transform;
        Game.Play("wait 1");
        // Unseen, the civilian stays at its start, z = -20; after one second seen, z must drop and
        // then hold.
        Assert.Equal(-20f, civilian.position.z);
        Game.Play("visible Civilian yes", "wait 1", "visible Civilian no");
        var z = civilian.position.z;
        Game.Play("wait 1");
        Assert.True(z < -20f && z == civilian.position.z);
    }

    [Fact]
    public void InHouseAdShowsAndOpensItsPage()
    {
        Game.Menu("wait 0.1");
        Assert.Equal("MainAd0", Game.Get<RawImage>("AdBanner").texture.name);
        Assert.Contains("Page opened: https://play.google.com/store/apps/details?id=com.example.racer", Game.Play("click AdBanner MouseDown"));
        Assert.Contains("IAS Clicks: Screen: 0, URL: com.example.racer", GoogleAnalytics.Instance.Events);
    }

    [Fact]
    public void BackScreenStopsTheGameUntilNoOrQuitsOnYes()
    {
        Game.Menu();
        // The back screen is found as Preclose(Clone), the name Object.Instantiate gives a copy.
        Assert.Contains("Ad: banner hidden", Game.Play("key Escape"));
        Assert.Equal(0f, Time.timeScale + AudioListener.volume);
        Game.Play("click Preclose(Clone) ButtonClick No", "wait 0.1");
        Assert.Equal(2f, Time.timeScale + AudioListener.volume);
        Assert.False(Game.Shown("Preclose(Clone)"));
        // Rate prints the store page and leaves the sound at 1; the later Yes is seen through
        // Engine.Quitted.
        Assert.Contains("id=com.example.citychase", Game.Play("key Escape", "click Preclose(Clone) ButtonClick Rate"));
        Assert.Equal(1f, AudioListener.volume);
        Game.Play("wait 0.1", "key Escape", "click Preclose(Clone) ButtonClick Yes");
        Assert.True(Engine.Quitted);
    }

    [Fact]
    public void SavedSettingsAreBackAtTheNextStart()
    {
        Game.Start();
        GameData.Sounds = GameData.Music = GameData.Control = 1;
        GameData.TouchTutorialShown = GameData.FirstLevelIntroShown = true;
        GameData.UnlockedLevel = 5;
        GameData.PlayerCarIndex = 2;
        // Start puts static fields back to their first values, PlayerPrefs' table to null, so it
        // is read again from the kept file; only saved values can reach the output.
        var output = Game.Start(keepSaved: true);
        // Sounds and Music 1 print as Off and Control 1 as Touch; the tilt tutorial, never set,
        // prints Not Shown.
        Assert.Contains("Sound Is Off\nMusic Is Off\nControl IS Touch\nTouch Tutorial Is Shown\nTilt Tutorial Is Not Shown\nUnlocked Level: 5", output);
        Assert.True(GameData.PlayerCarIndex == 2 && GameData.FirstLevelIntroShown);
    }

    [Fact]
    public void SoundButtonTogglesItsImage()
    {
        Game.Menu("click SoundButton ChangeSprite");
        Assert.Equal("SoundOff", Game.Get<Image>("SoundButton").sprite.name);
        Game.Play("click SoundButton ChangeSprite");
        Assert.Equal("SoundOn", Game.Get<Image>("SoundButton").sprite.name);
    }

    [Fact]
    public void MusicVolumePlaysAndStops()
    {
        Game.Start();
        Game.Play("click Music Volume 0.5");
        // 0.075 is 0.5 x 0.15, checked to four places.
        Assert.Equal(0.075f, Game.Get<AudioSource>("Music").volume, 4);
        Assert.Contains("Sound: Music stops", Game.Play("click Music Play", "click Music Stop"));
    }

    [Fact]
    public void ButtonsClickWhileSoundsAreOn()
    {
        Game.Menu();
        Assert.Contains("Sound: ButtonClickSound plays", Game.Play("click Menu Click PlayGame"));
        GameData.Sounds = 1;
        Assert.DoesNotContain("Sound: ButtonClickSound", Game.Play("click 1 Click"));
    }
}
