/*
 * Declares a serializable enum with three values naming mouse axis combinations.
 */
using System;

[Serializable]
public enum RotationAxes
{
	MouseXAndY,
	MouseX,
	MouseY
}
