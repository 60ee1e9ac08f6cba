/*
 * Shows an ad image on a RawImage once the GameManager reports its ads ready, picking the
 * backscreen or main set by IsBackscreen and the slot by Id. Update polls until a texture is
 * assigned and then stops. OnEnable clears the flag so the image is fetched again each time the
 * object is shown. MouseDown logs the click and opens the URL that GameManager returned with the
 * texture.
 */
using UnityEngine;
using UnityEngine.UI;

public class IASBanner : MonoBehaviour {

    public bool IsBackscreen;
    public int Id;
    private RawImage _texture;
    private string _url;

    void Awake()
    {
        _texture = GetComponent<RawImage>();
        _texture.enabled = false;
    }

    private bool _loaded;
    void OnEnable()
    {
        _loaded = false;
    }

    void Update()
    {
        if (!_loaded)
        {
            if (IsBackscreen && Singleton<GameManager>.Instance.BackscreenAdsReady)
            {
                _texture.texture = Singleton<GameManager>.Instance.GetAdTexture(IsBackscreen, Id, ref _url);
                _texture.gameObject.AddComponent<BoxCollider>();
                _texture.enabled = true;
                _loaded = true;
            }
            else
            if (!IsBackscreen && Singleton<GameManager>.Instance.MainAdsReady)
            {
                _texture.texture = Singleton<GameManager>.Instance.GetAdTexture(IsBackscreen, Id, ref _url);
                _texture.gameObject.AddComponent<BoxCollider>();
                _texture.enabled = true;
                _loaded = true;
            }
        }
    }

    public void MouseDown()
    {
        GoogleAnalytics.Instance.LogEvent(IsBackscreen ? "PreClose IAS Clicks" : "IAS Clicks", "Screen: " + Id + ", URL: " + _url.Replace("https://play.google.com/store/apps/details?id=", string.Empty));
        Application.OpenURL(_url);
    }
}
