/// <summary>
/// Kinds of JSON token, from structure markers to scalar values, with Unspecified as zero.
/// </summary>
public enum JSONToken
{
    Unspecified = 0,
    ObjectStart = 1,
    Property    = 2,
    ObjectEnd   = 3,
    ArrayStart  = 4,
    ArrayEnd    = 5,
    Integer     = 6,
    Number      = 8,
    Text        = 9,
    Boolean     = 10,
    Null        = 11,
}
