/// <summary>
/// Holds the constant string that identifies the best-wave leaderboard.
/// </summary>
public static class GPGSIds {
    public const string leaderboard_best_wave = "YOUR_LEADERBOARD_ID";
}
