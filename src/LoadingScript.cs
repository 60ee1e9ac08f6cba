/*
 * While active, waits just over five seconds and then loads the scene named by the static
 * LevelName asynchronously. After the load it resets its timer and hides itself unless
 * DontHideAutomat is set, in which case another script has to deactivate it.
 */
using UnityEngine;
using System.Collections;

public class LoadingScript : Singleton<LoadingScript>
{
    public bool DontHideAutomat;
    private bool _loading;
    public static string LevelName = "Garage";

    private float _timer;

    void Start()
    {
        Application.runInBackground = true;
        GameTools.LoadAnalyticsLevels();
    }

    void Update()
    {
        if (_loading)
        {
            return;
        }

        _timer += Time.deltaTime;
        if (_timer > 5f)
        {
            _loading = true;
            StartCoroutine(LoadLevel());
        }
    }

    IEnumerator LoadLevel()
    {
        GameTools.Log("Loading Level: " + LevelName);
        yield return Application.LoadLevelAsync(LevelName);
        _timer = 0f;
        _loading = false;


        gameObject.SetActive(DontHideAutomat);
    }

    void OnEnable()
    {

    }
}
