/*
 * A level-select button whose GameObject name is parsed as its level number. Level 1 is always
 * playable, while a higher level enables a second child image and ignores clicks until
 * UnlockedLevel reaches it.
 */
using UnityEngine;

public class LevelButton : MonoBehaviour {

    private int _number;

    void Awake()
    {
        _number = int.Parse(name);
        if (_number > 1)
        {
            GetComponentsInChildren<UnityEngine.UI.Image>()[1].enabled = _number > GameData.UnlockedLevel;
        }
    }

    public void Click()
    {
        Singleton<ButtonClickSound>.Instance.Play();
        if (_number == 1)
        {
            MenuButtons.Instance.LevelButtonsClick(_number);
            return;
        }

        if (_number <= GameData.UnlockedLevel)
        {
            MenuButtons.Instance.LevelButtonsClick(_number);
        }
    }

}
