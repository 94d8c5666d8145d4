/*
 * Swaps a set of materials between day and night textures and toggles two lights, through static
 * methods that act on whichever instance last ran Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class DayNightSystem : MonoBehaviour
{
	public DayNightItem[] dayNightMaterials;
	public Light dayLight;
	public Light nightLight;
	/// <summary>
	/// The static switch methods read this, so calling them before any instance's Awake has run
	/// fails.
	/// </summary>
	private static DayNightSystem _this;
	public virtual void Awake()
	{
		_this = this;
	}
	
	static bool isDay = true;
	public static void SwitchToNight()
	{
		// Each entry's shared material is retextured, so every renderer using that material
		// changes with it.
		for(int x = 0; x < _this.dayNightMaterials.Length; x++)
			_this.dayNightMaterials[x].material.mainTexture = _this.dayNightMaterials[x].nightTexture;
		
		_this.dayLight.active = false;
		_this.nightLight.active = true;
		
		isDay = false;
	}
	public static void SwitchToDay()
	{
		for(int x = 0; x < _this.dayNightMaterials.Length; x++)
			_this.dayNightMaterials[x].material.mainTexture = _this.dayNightMaterials[x].dayTexture;
		
		_this.dayLight.active = true;
		_this.nightLight.active = false;
		
		isDay = true;
	}
}
