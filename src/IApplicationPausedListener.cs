/// <summary>
/// Callback that receives an app entity and its new paused flag.
/// </summary>
public interface IApplicationPausedListener {
	void OnApplicationPaused(AppEntity entity, bool value);
}
