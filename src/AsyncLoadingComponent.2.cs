/// <summary>
/// Receive notice when async loading starts and when it is removed from an app entity.
/// </summary>
public interface IAsyncLoadingListener {
	void OnAsyncLoading(AppEntity entity);
}

public interface IAsyncLoadingRemovedListener {
	void OnAsyncLoadingRemoved(AppEntity entity);
}
