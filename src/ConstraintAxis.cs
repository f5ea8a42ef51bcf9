/*
 * Names the three coordinate axes, X, Y and Z, as serializable values.
 */
using System;

[Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z
}
