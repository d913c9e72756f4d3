using UnityEngine;

/// <summary>
/// This overlay shows on the first error and never hides itself.
/// </summary>
public class ErrorOverlay : MonoBehaviour, IErrorListener
{
	public FlexibleText subtitle;

	void Awake()
	{
		var appEntity = Contexts.sharedInstance.app.CreateEntity();
		appEntity.AddErrorListener(this);

		this.gameObject.SetActive(false);
	}

	public void OnError(AppEntity entity, string value)
	{
		if (!this.gameObject.activeSelf) {
			this.gameObject.SetActive(true);
		}
	}
}
