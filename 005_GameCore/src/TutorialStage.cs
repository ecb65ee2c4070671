/// <summary>
/// Stages of the guide the player is led through.
/// </summary>
public enum TutorialStage
{
	FightInStoryAvatarPosition,
}
