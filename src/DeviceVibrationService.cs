/*
 * Vibrates the handheld device through Unity, but only while the user data service's vibration
 * setting is true.
 */
using UnityEngine;

public class DeviceVibrationService
{
    private readonly UserDataService _userDataService;

    public DeviceVibrationService(UserDataService userDataService)
    {
        _userDataService = userDataService;
    }

    public void Vibrate()
    {
        if (_userDataService.vibration)
        {
            Handheld.Vibrate();
        }
    }
}
