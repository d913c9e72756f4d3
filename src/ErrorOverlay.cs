/*
 * Overlay that listens for the app error component. It activates itself on the first error and
 * puts each error message in its subtitle; nothing here hides it again.
 */
using UnityEngine;

public class ErrorOverlay : MonoBehaviour, IErrorListener
{
	public FlexibleText subtitle;

	AppEntity _appListener;

	void Awake()
	{
		_appListener = Contexts.sharedInstance.app.CreateEntity();
		_appListener.AddErrorListener(this);

		this.gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		_appListener.Destroy();
	}

	public void OnError(AppEntity entity, string value)
	{
		if (!this.gameObject.activeSelf) {
			this.gameObject.SetActive(true);
		}
		subtitle.text = value;
	}
}
