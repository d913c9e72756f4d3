using UnityEngine;

/// <summary>
/// Finds the managed assets of the AssetConfig by name.
/// </summary>
public class AssetService {

    readonly Object[] _objects;

    public AssetService(Object[] objects) {
        _objects = objects;
    }

    /// <summary>
    /// The first asset with that name, or null when there is none or it is not a T.
    /// </summary>
    public T GetAsset<T>(string name) where T : Object {
        foreach (var obj in _objects) {
            if (obj != null && obj.name == name) {
                return obj as T;
            }
        }
        return null;
    }
}
