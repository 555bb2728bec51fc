namespace IntegerFloat
{
	/// <summary>
	/// Position or direction in fixed-point coordinates.
	/// </summary>
	public struct IVector3
	{
		public IFloat X;
		public IFloat Y;
		public IFloat Z;

		public static readonly IVector3 Zero = new IVector3();
	}
}
