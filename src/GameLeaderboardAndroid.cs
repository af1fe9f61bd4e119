/// <summary>
/// A leaderboard id under which tests expect scores to be stored.
/// </summary>
public class GameLeaderboardAndroid {
	public const string leaderBoardId = "leaderboard_main";
}
