/*
 * Cycles an Image through its sprites at a fixed interval, using a coroutine that runs only while
 * the component is enabled.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ImageSwapper : MonoBehaviour
{
	public Image image;
	public Sprite[] sprites;
	public float swapInterval;

	void OnEnable()
	{
		// Started by name so the string overload of StopCoroutine in OnDisable can stop it.
		StartCoroutine("swapSprite");
	}

	void OnDisable()
	{
		StopCoroutine("swapSprite");
	}

	IEnumerator swapSprite()
	{
		var index = 0;
		while (true) {
			if (index >= sprites.Length) {
				index = 0;
			}

			this.image.sprite = sprites[index++];

			yield return new WaitForSeconds(swapInterval);
		}
	}
}
