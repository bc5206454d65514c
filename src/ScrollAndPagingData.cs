/*
 * Serializable settings for a scroll indicator (prefab, start and end positions, screen alignment
 * and sizing flags) and for paging indicators (prefab, base position, position difference).
 */
using UnityEngine;
using System;


[System.Serializable]
public  class ScrollerData
{
	public 	GameObject 	_IndicatorPrefab;
	public 	Vector3 	_StartPosition;
	public 	Vector3 	_EndPosition;
	
	public 	bool		_alignCenterAccordingToScreen = true;
	public 	bool 		_adjustSizeAccordingToScreen = true;
}

[System.Serializable]
public  class PagingData
{
	public 	GameObject 	_IndicatorPrefab;
	public 	Vector3 	_PositionDiff;
	public 	Vector3 	_BasePosition;
}
