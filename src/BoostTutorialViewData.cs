/*
 * Serializable data tying a boost type to its explanation text, icon and video clip.
 */
using UnityEngine;
using UnityEngine.Video;

[System.Serializable]
public struct BoostTutorialViewData {
	
	public BoostType type;
	public string explanation;
	public Sprite icon;
	public VideoClip clip;

}
