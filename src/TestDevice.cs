/*
 * Serializable pair holding a device's name and id.
 */
using System;

[Serializable]
public class TestDevice {

    public string name;
    public string id;

}
