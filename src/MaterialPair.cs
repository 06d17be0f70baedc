namespace GameLogic
{
	/// <summary>
	/// Key of the shared material cache.
	/// </summary>
	public struct MaterialPair
	{
		public string AtlasName;
	}
}
