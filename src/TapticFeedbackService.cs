using UnityEngine;

/// <summary>
/// Haptic notifications, sent only while vibration is on. The device is not available here, so
/// the notification is logged in place of the haptic engine call.
/// </summary>
public class TapticFeedbackService {

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    public void QueueNotification(NotificationFeedback feedback) {
        if (userDataService.vibration) {
            Debug.Log("Taptic notification: " + feedback);
        }
    }
}
