/*
 * ScriptableObject asset that lists Unity objects and a folder path to search, tagged by a fixed
 * asset label constant.
 */
using System;
using UnityEngine;

[Serializable]
[CreateAssetMenu(menuName = "GameKit/Configs/Asset Config")]
public class AssetConfig : ScriptableObject
{
    public const string ASSET_LABEL = "GameKit.AssetConfig";

    public UnityEngine.Object[] objects;
    public string assetSearchPath = "Assets/ManagedAssets";
}
