using UnityEngine;

/// <summary>
/// Kept for the whole game: the chosen level, the store page, the in-house ads and the back screen.
/// </summary>
public class GameManager : Singleton<GameManager>
{
    public int currentLevelIndex = 1;
    public bool Preclose;
    public string GameUrl;
    public string BundleId;
    [SerializeField] private Texture[] _mainAds;
    [SerializeField] private string[] _mainAdUrls;
    [SerializeField] private Texture[] _backscreenAds;
    [SerializeField] private string[] _backscreenAdUrls;
    [SerializeField] private GameObject _backScreen;

    public bool MainAdsReady { get { return _mainAds.Length > 0; } }
    public bool BackscreenAdsReady { get { return _backscreenAds.Length > 0; } }

    protected override void Awake()
    {
        base.Awake();
        GameData.LoadData();
        GameData.LogData();
    }

    public Texture GetAdTexture(bool backscreen, int id, ref string url)
    {
        url = backscreen ? _backscreenAdUrls[id] : _mainAdUrls[id];
        return backscreen ? _backscreenAds[id] : _mainAds[id];
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && !Preclose)
        {
            Preclose = true;
            GameTools.paused = Time.timeScale == 0f;
            Time.timeScale = 0f;
            AudioListener.volume = 0f;
            Singleton<AdMob_Manager>.Instance.ShowBanner(false);
            // The back screen destroys itself on close, so each press shows a new copy.
            Instantiate(_backScreen).SetActive(true);
        }
    }
}
