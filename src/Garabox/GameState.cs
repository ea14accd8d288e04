namespace Garabox
{
	/// <summary>
	/// Screens of GS_STATE; 0 is play.
	/// </summary>
	public class GameState
	{
		public const int P_PLAY = 0;
	}
}
