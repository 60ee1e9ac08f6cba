/*
 * Pins down the numbers behind the game's rules, with cases on both sides of each edge. Each test
 * starts from Game.Start or Game.Race, plays typed lines through Game.Play and reads component
 * fields, GameData, analytics events and the screens shown.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests
{
    [Theory]
    [InlineData(0.29f, "good")]
    [InlineData(0.3f, "middle")]
    [InlineData(0.649f, "middle")]
    [InlineData(0.65f, "bad")]
    public void FillBarColourFollowsItsBands(float amount, string band)
    {
        Game.Start();
        var bar = new FillImage { image = new GameObject("Bar").AddComponent<Image>(), good = Color.green, middle = Color.yellow, bad = Color.red };
        // Setting fillAmount alone must recolour the image: below 0.3 good, 0.3 to below 0.65
        // middle, 0.65 and up bad.
        bar.fillAmount = amount;
        Assert.Equal(band == "good" ? Color.green : band == "middle" ? Color.yellow : Color.red, bar.image.color);
    }

    [Theory]
    [InlineData(4, 4)]
    [InlineData(5, 6)]
    public void HitsNeededDependOnTheLevelAndSlowTouchesDoNotCount(int level, int hits)
    {
        Game.Race(level);
        Game.Play("hit Thief 2");
        // A touch of 2 must not count and leaves life full, while 3 counts; level 4 needs 4 hits
        // and level 5 needs 6, so one short must not win.
        Assert.Equal(1f, Game.Ui.thiefLifeFill.fillAmount);
        Game.Play(Enumerable.Repeat("hit Thief 3", hits - 1).ToArray());
        Assert.False(Game.Shown("Won"));
        Game.Play("hit Thief 3");
        Assert.True(Game.Shown("Won"));
    }

    [Fact]
    public void TouchingACivilianLoses()
    {
        Game.Race();
        Game.Play("hit Civilian 0.5");
        Assert.True(Game.Shown("GameOver"));
        // Even a touch of 0.5 loses, and UnlockedLevel stays 1.
        Assert.Equal(1, GameData.UnlockedLevel);
    }

    [Theory]
    [InlineData(1, 1, 2, "Won")]
    [InlineData(2, 5, 5, "Won")]
    [InlineData(20, 20, 20, "LastLevel")]
    public void WinUnlocksTheNextLevelButNeverLowersIt(int level, int unlocked, int unlockedAfter, string screen)
    {
        Game.Race(level);
        GameData.UnlockedLevel = unlocked;
        Game.Play("hit Thief 5", "hit Thief 5", "hit Thief 5", "hit Thief 5", "hit Thief 5", "hit Thief 5");
        Assert.True(Game.Shown(screen));
        // UnlockedLevel only rises: 1 becomes 2, 5 stays on level 2, 20 stays on the last level,
        // which shows LastLevel; hits after the win log no second Won.
        Assert.Equal(unlockedAfter, GameData.UnlockedLevel);
        Assert.Single(GoogleAnalytics.Instance.Events, e => e.StartsWith("Level " + level + ": Won"));
    }

    [Fact]
    public void NextDoesNothingOnTheLastLevel()
    {
        Game.Race(20);
        Assert.DoesNotContain("Ad:", Game.Play("click UI Click Next"));
        Assert.Equal(20, Singleton<GameManager>.Instance.currentLevelIndex);
        Assert.False(Game.Shown("Loading"));
    }

    [Theory]
    [InlineData("Play Again", 4)]
    [InlineData("GameOverReplay", 3)]
    public void InterstitialShowsOnEveryFewRestarts(string button, int every)
    {
        Game.Race();
        var output = Game.Play(Enumerable.Repeat("click UI Click " + button, every * 2).ToArray());
        // Ads must fall on every n-th click: for Play Again, n = 4, on clicks 4 and 8, so clicks 9
        // to 11 bring none.
        Assert.Equal(2, Regex.Matches(output, "interstitial").Count);
        Assert.DoesNotContain("interstitial", Game.Play(Enumerable.Repeat("click UI Click " + button, every - 1).ToArray()));
    }

    [Fact]
    public void BackScreenNoKeepsAPauseThatWasOn()
    {
        Game.Race();
        Game.Play("click UI Click Pause", "key Escape", "click Preclose(Clone) ButtonClick No");
        // Unlike the menu's No, which set time back to 1, No here keeps the pause that was on.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Game.Shown("Pause"));
    }

    [Theory]
    [InlineData(0f, -2f)]
    [InlineData(10f, 11.5f)]
    [InlineData(-150f, -150f)]
    public void ResetStopsLevelsAndMovesTheCarAwayFromWalls(float x, float xAfter)
    {
        Game.Race();
        Game.Play("click UI CarAccelForward 1", "wait 1", "place Car_2 " + x + " 0 0 0 10 20", "click UI Click Reset");
        var car = PlayerCar.Instance.transform;
        // Reset moved x from 0 to -2 and from 10 to 11.5 and left -150; angles lie in 0 to 360 and
        // speed is not negative, so a sum of 0 means all three are 0.
        Assert.Equal(xAfter, car.position.x, 3);
        Assert.Equal(0f, car.eulerAngles.x + car.eulerAngles.z + car.rigidbody.velocity.magnitude);
    }

    [Fact]
    public void ControlButtonSwitchesTiltSteering()
    {
        Game.Race();
        Game.Play("tilt 1", "click UI CarAccelForward 1", "wait 1");
        // Game.Race chose Touch, so tilt does not turn the car until Control switches it and the
        // button reads Tilt.
        Assert.Equal(0f, PlayerCar.Instance.transform.eulerAngles.y);
        Game.Play("click UI Click Control", "wait 1");
        Assert.True(PlayerCar.Instance.transform.eulerAngles.y > 0f);
        Assert.Equal("Tilt", Game.Ui.controlButton.GetComponent<Text>().text);
    }
}
