/// <summary>
/// Six intersection hints; None is zero, so default values read None.
/// </summary>
public enum IntersectHint {
	None,
	Touching,
	Thru,
	Entry,
	Exit,
	Encapsulated
}
