/*
 * A popup that shows one text message and stays open until OnButtonOk hides it.
 */
using UnityEngine;
using TMPro;

public class NotificationWindow : MonoBehaviour
{
    public static NotificationWindow Instance;
    [SerializeField]
    TextMeshProUGUI _notificationText;
    [SerializeField]
    GameObject _window;

    public void Start()
    {
        Instance = this;
        _window.SetActive(false);
    }

    public void ShowNotification(string text)
    {
        _window.SetActive(true);
        // A second call while open just replaces the text.
        _notificationText.text = text;
    }

    public void OnButtonOk()
    {
        _window.SetActive(false);
    }

}
