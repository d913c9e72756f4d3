/*
 * Destroys its own GameObject in Awake, discarding the object and its children.
 */
using UnityEngine;
using UnityEngine.UI;

public class iPhoneXNotch : MonoBehaviour {
	void Awake()
	{
		Destroy(gameObject);
	}
}
