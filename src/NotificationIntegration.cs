/*
 * Logs title and text, then shows only the text through NotificationUI.Instance, which is set in
 * its Start.
 */
using UnityEngine;

public class NotificationIntegration
{

    public static void ShowNotification(string title, string mainText, string buttonText)
    {
        Debug.Log("SHOW NOTIFICATION " + title + " |" + mainText);
        NotificationUI.Instance.ShowNotification(mainText);

    }
}
