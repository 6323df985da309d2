/// <summary>
/// Five shape kinds, numbered 0 to 4 in declared order.
/// </summary>
public enum HitShapeKind {
	Point,
	Sphere,
	Capsule,
	Line,
	Box
}
