namespace Garabox
{
	/// <summary>
	/// Tile codes of the level tables that CreateLevel looks for.
	/// </summary>
	public enum MapObject
	{
		CHAR_KA = 5,	// player start
		B_BROWN = 9		// box
	}
}
