namespace LitJson.Binary
{
    /// <summary>
    /// The 3-bit type codes of the binary form, one before every value.
    /// </summary>
    enum BinaryToken : byte
    {
        Array = 0,
        Object = 1,
        String = 2,
        Int = 3,
        Float = 4,
        Null = 5,
        False = 6,
        True = 7
    }
}
