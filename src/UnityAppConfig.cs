/*
 * Editor-created asset that holds a target frame rate and a logging host and port, set in the
 * inspector and read through IAppConfig properties that only have getters.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/App Config")]
public class UnityAppConfig : ScriptableObject, IAppConfig {

    [SerializeField] int _targetFrameRate;

    [SerializeField] string _loggingHost;
    [SerializeField] int _loggingPort;

    public int targetFrameRate { get { return _targetFrameRate; } }
    public string loggingHost { get { return _loggingHost; } }
    public int loggingPort { get { return _loggingPort; } }
    
    
}
