/*
 * Shows a randomly picked promotional image that opens the URL at the same index when pressed.
 * Each Start counts a load, and the button appears only after three loads, past level 4, and on a
 * random 40% of those loads; otherwise its object is deactivated.
 */
using UnityEngine;
using UnityEngine.UI;
using GameAnalyticsSDK;

public class MoreAppsButton : MonoBehaviour
{
    [SerializeField]
    GameObject _buttonGO;

    public static MoreAppsButton Instance = null;

    public static int _levelLoadCounter;

    [SerializeField]
    private Image _image;

    [SerializeField]
    private Sprite[] _sprites;

    [SerializeField]
    private string[] _urls;

    private int _index;

    // Use this for initialization
    void Start()
    {
        _levelLoadCounter++;
        if(_levelLoadCounter > 3 && GameModel.Level > 4 && Random.value > 0.6f)
        {
            // _sprites and _urls are paired by index, so _urls needs at least as many entries as
            // _sprites.
            _index = Random.Range(0, _sprites.Length);
            _image.sprite = _sprites[_index];
        }
        else
        {
            this.gameObject.SetActive(false);
        }
        // Instance is set even when the object was just deactivated.
        Instance = this;
    }

    public void OnPressMoreApps()
    {
        Application.OpenURL(_urls[_index]);
        AnalyticsIntegration.LogEvent("OPEN MOREAPPS " + _urls[_index]);
    }

    public void SetButtonActive(bool isActive)
    {
        _buttonGO.SetActive(isActive);
    }
}
