/// <summary>
/// An achievement id that tests expect the plugin to unlock.
/// </summary>
public class GameAchievementAndroid {
	public const string firstach = "achievement_first";
}
