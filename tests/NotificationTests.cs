/*
 * Checks the two message popups: NotificationUI, opened through NotificationIntegration, pauses
 * the game until OK, while NotificationWindow only shows and hides its window object.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NotificationTests
{
    [Fact]
    public void PopupStopsTimeUntilOk()
    {
        Text text = null;
        Scene.Load(() =>
        {
            var window = new GameObject("Window");
            text = window.AddComponent<Text>();
            Inspector.Fill(new GameObject("UI").AddComponent<NotificationUI>(), "_window", window, "_text", text);
        });
        Assert.False(NotificationUI.Instance.IsUIActive);

        NotificationIntegration.ShowNotification("Title", "Main text", "OK");
        Assert.Equal("Main text", text.text);
        Assert.True(NotificationUI.Instance.IsUIActive);
        Assert.Equal(0, Time.timeScale);
        // This frame runs at time scale 0, so level time stays at the 0.5 s from the two loading
        // frames, the value LastNotificationTime is expected to hold after OK.
        Engine.Frame(0.25f);

        NotificationUI.Instance.OnButtonOk();
        Assert.False(NotificationUI.Instance.IsUIActive);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0.5f, NotificationUI.LastNotificationTime);
    }

    [Fact]
    public void WindowShowsMessageUntilOk()
    {
        GameObject window = null;
        TextMeshProUGUI text = null;
        Scene.Load(() =>
        {
            window = new GameObject("Window");
            text = window.AddComponent<TextMeshProUGUI>();
            Inspector.Fill(new GameObject("UI").AddComponent<NotificationWindow>(), "_window", window, "_notificationText", text);
        });
        // New objects start active, so a hidden window here means NotificationWindow hid it during
        // loading.
        Assert.False(window.activeSelf);

        NotificationWindow.Instance.ShowNotification("Message");
        Assert.Equal("Message", text.text);
        Assert.True(window.activeSelf);
        NotificationWindow.Instance.OnButtonOk();
        Assert.False(window.activeSelf);
    }
}
