/*
 * Loading spinner that an app-context listener entity switches on when the async loading component
 * is added and off when it is removed; while active it spins its sprite every frame.
 */
using UnityEngine;

public class AsyncWaitingPopup : MonoBehaviour, IAsyncLoadingListener, IAsyncLoadingRemovedListener
{
	public Transform sprite;
	public Vector3 rotation;

	AppEntity _appListener;

	void Awake()
	{
		_appListener = Contexts.sharedInstance.app.CreateEntity();
		_appListener.AddAsyncLoadingListener(this);
		_appListener.AddAsyncLoadingRemovedListener(this);

		this.gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		_appListener.Destroy();
	}

	public void OnAsyncLoading(AppEntity entity)
	{
		gameObject.SetActive(true);
	}

	public void OnAsyncLoadingRemoved(AppEntity entity)
	{
		gameObject.SetActive(false);
	}

	void Update()
	{
		// Rotation is in degrees per second, scaled by frame time so spin speed does not depend on
		// frame rate.
		sprite.transform.Rotate(rotation * Time.deltaTime);
	}
}
