public static class GameConstants
{
	/// <summary>
	/// The spacing, in world units, between the AI cars ahead of the player.
	/// </summary>
	public const float ComputerCarDistance = 100f;
}
