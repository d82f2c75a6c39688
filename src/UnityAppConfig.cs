/*
 * Exposes a target frame rate and a logging host and port as read-only IAppConfig properties. The
 * values are set in the Unity inspector on a ScriptableObject asset created from the editor menu.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/App Config")]
public class UnityAppConfig : ScriptableObject, IAppConfig {
    [SerializeField]
    int _targetFrameRate;
    [SerializeField]
    string _loggingHost;
    [SerializeField]
    int _loggingPort;

    public int targetFrameRate {
        get { return _targetFrameRate; }
    }

    public string loggingHost {
        get { return _loggingHost; }
    }

    public int loggingPort {
        get { return _loggingPort; }
    }
}
