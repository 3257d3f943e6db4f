/*
 * Modal notification window: showing it sets the text, pauses the game by setting Time.timeScale
 * to 0, and opens the window. The OK button sets the scale back to 1, hides the window, and
 * records when it was dismissed.
 */
using UnityEngine;
using UnityEngine.UI;

public class NotificationUI : MonoBehaviour
{
    public static NotificationUI Instance;

    [SerializeField]
    private GameObject _window;

    [SerializeField]
    private Text _text;

    public bool IsUIActive
    {
        get { return _window.activeSelf; }
    }

    public static float LastNotificationTime;

	// Use this for initialization
	void Start () {
        Instance = this;
        _window.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowNotification(string text)
    {
        _text.text = text;
        Time.timeScale = 0;
        _window.SetActive(true);
    }

    public void OnButtonOk()
    {
        Time.timeScale = 1;
        _window.SetActive(false);
        // Time.timeSinceLevelLoad is scaled time, so the paused interval is not counted, and it
        // restarts at each level load.
        LastNotificationTime = Time.timeSinceLevelLoad;
        
    }
}
