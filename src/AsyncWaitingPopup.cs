using UnityEngine;

/// <summary>
/// This spinner stays active only while the app entity has the AsyncLoading component.
/// </summary>
public class AsyncWaitingPopup : MonoBehaviour, IAsyncLoadingListener, IAsyncLoadingRemovedListener
{
	public Transform sprite;
	public Vector3 rotation;

	void Awake()
	{
		var appEntity = Contexts.sharedInstance.app.CreateEntity();
		appEntity.AddAsyncLoadingListener(this);
		appEntity.AddAsyncLoadingRemovedListener(this);

		this.gameObject.SetActive(false);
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
		// Time.deltaTime makes the spin speed in degrees per second, independent of frame rate.
		sprite.transform.Rotate(rotation * Time.deltaTime);
	}
}
