// Stand-in for the Tenjin Unity SDK's BaseTenjin and AndroidTenjin components (SDK not available here):
// a plain stand-in. Calls are recorded and logged to stdout; nothing is sent. (The static Tenjin factory is in src.)
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class BaseTenjin : MonoBehaviour
{
    readonly List<string> _calls = new List<string>();

    public string apiKey { get; private set; }
    public string sharedSecret { get; private set; }

    /// <summary>Every call, in order, e.g. "OptIn()", "SendEvent(interclick)".</summary>
    public IReadOnlyList<string> calls { get { return _calls; } }

    void record(string call) { _calls.Add(call); Console.WriteLine("[Tenjin] " + call); }

    public void Init(string apiKey) { this.apiKey = apiKey; record("Init(" + apiKey + ")"); }
    public void Init(string apiKey, string sharedSecret) { this.apiKey = apiKey; this.sharedSecret = sharedSecret; record("Init(" + apiKey + ", <secret>)"); }
    public void OptIn() { record("OptIn()"); }
    public void OptOut() { record("OptOut()"); }
    public void Connect() { record("Connect()"); }
    public void SendEvent(string eventName) { record("SendEvent(" + eventName + ")"); }
}

public class AndroidTenjin : BaseTenjin { }
