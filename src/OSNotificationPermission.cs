/// <summary>
/// Permission State enum 
/// Documentation: https://documentation.onesignal.com/docs/unity-sdk#section-getpermissionsubscriptionstate
/// </summary>

public enum OSNotificationPermission {
    NotDetermined = 0,
    Denied = 1,
    Authorized = 2
}
