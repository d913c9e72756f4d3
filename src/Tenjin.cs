/*
 * Caches one tracking SDK component per key and, the first time a key is requested, creates a
 * persistent GameObject carrying the Android component. The key is the api key alone, or the api
 * key plus a dot plus the shared secret, so the two overloads cache separately for the same api
 * key.
 */
using UnityEngine;
using System.Collections.Generic;

public static class Tenjin {
	private static Dictionary<string, BaseTenjin> _instances = new Dictionary<string, BaseTenjin>();


	public static BaseTenjin getInstance(string apiKey) {
		if (!_instances.ContainsKey(apiKey)) {
			_instances.Add(apiKey, createTenjin(apiKey, null));
		}

		return _instances[apiKey];
	}

	public static BaseTenjin getInstance(string apiKey, string sharedSecret) {
		string key = apiKey + "." + sharedSecret;
		if (!_instances.ContainsKey(key)) {
			_instances.Add(key, createTenjin(apiKey, sharedSecret));
		}
		
		return _instances[key];
	}

	private static BaseTenjin createTenjin(string apiKey, string sharedSecret) {
		GameObject tenjinGameObject = new GameObject("Tenjin");
		// Hidden, not saved and kept across scene loads, so the cached instance stays valid.
		tenjinGameObject.hideFlags = HideFlags.HideAndDontSave;
		Object.DontDestroyOnLoad(tenjinGameObject);

		BaseTenjin tenjinInstance = tenjinGameObject.AddComponent<AndroidTenjin>();
		if (sharedSecret != null) {
			tenjinInstance.Init(apiKey, sharedSecret);
		}
		else {
			tenjinInstance.Init(apiKey);
		}

		return tenjinInstance;
	}

	public delegate void DeferredDeeplinkDelegate(Dictionary<string, string> deferredLinkData);
}
