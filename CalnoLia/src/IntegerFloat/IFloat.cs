namespace IntegerFloat
{
	/// <summary>
	/// Fixed-point number that every device computes alike: Value is the number times 1000.
	/// </summary>
	public struct IFloat
	{
		public long Value;

		public static readonly IFloat iMinusOne = new IFloat { Value = -1000 };
	}
}
