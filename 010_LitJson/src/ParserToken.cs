namespace LitJson
{
	/// <summary>
	/// The parts of JSON text that JsonReader names when it throws a JsonException.
	/// </summary>
	internal enum ParserToken
	{
		End,
		Literal,
		Number,
		String
	}
}
