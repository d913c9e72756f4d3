/// <summary>
/// Device vibration, governed by the user's vibration setting. Nothing asks it to vibrate yet.
/// </summary>
public class DeviceVibrationService {

    readonly UserDataService _userDataService;

    public DeviceVibrationService(UserDataService userDataService) {
        _userDataService = userDataService;
    }
}
