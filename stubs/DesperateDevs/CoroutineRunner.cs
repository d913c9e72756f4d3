// Stand-in for DesperateDevs.Unity.CoroutineRunner (library not available here): runs a coroutine on a hidden engine object, then reports the last yielded value.
using System;
using System.Collections;
using UnityEngine;

namespace DesperateDevs.Unity
{
    public class CoroutineRunner : MonoBehaviour
    {
        static CoroutineRunner _instance;

        static CoroutineRunner instance
        {
            get
            {
                if (_instance == null)
                {
                    var go = new GameObject("CoroutineRunner") { hideFlags = HideFlags.HideAndDontSave };
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<CoroutineRunner>();
                }
                return _instance;
            }
        }

        /// <summary>Runs the coroutine over frames; onComplete gets the last yielded value cast to T, or default.</summary>
        public static Coroutine Run<T>(IEnumerator coroutine, Action<T> onComplete = null) => instance.StartCoroutine(wrap(coroutine, onComplete));

        static IEnumerator wrap<T>(IEnumerator coroutine, Action<T> onComplete)
        {
            object last = null;
            while (coroutine.MoveNext())
            {
                last = coroutine.Current;
                yield return last;
            }
            onComplete?.Invoke(last is T t ? t : default);
        }
    }
}
