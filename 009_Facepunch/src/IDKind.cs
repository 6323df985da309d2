/// <summary>
/// Stored as a byte. Invalid is 0, so a default value is never a valid kind.
/// </summary>
public enum IDKind : byte
{
    Invalid,
    Main,
    Local,
    Remote,
    Unspecified,
    UnspecifiedNet,
    /// <summary>
    /// A mask, not a kind: the bit that Local and Remote share and the other kinds lack.
    /// </summary>
    Relative = 2
}
