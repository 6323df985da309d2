/*
 * Combinable per-axis bit flags; XYZ ORs XY and YZ into 7.
 */
using System;

[Flags]
public enum HitShapeInversion {
	None = 0,
	X = 1,
	Y = 2,
	XY = X | Y,
	Z = 4,
	XZ = X | Z,
	YZ = Y | Z,
	XYZ = XY | YZ
}
