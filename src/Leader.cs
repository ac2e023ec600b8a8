/// <summary>
/// Holds string identifiers for five achievements and one leaderboard as compile-time constants,
/// which C# copies into each caller when it compiles.
/// </summary>
public static class Leader
{
    public const string achievement_master = "YOUR_ACHIEVEMENT_MASTER_ID";
    public const string leaderboard_insane_leaderboard = "YOUR_LEADERBOARD_INSANE_ID";
    public const string achievement_insane_killer = "YOUR_ACHIEVEMENT_INSANE_KILLER_ID";
    public const string achievement_champion = "YOUR_ACHIEVEMENT_CHAMPION_ID";
    public const string achievement_guru = "YOUR_ACHIEVEMENT_GURU_ID";
    public const string achievement_king = "YOUR_ACHIEVEMENT_KING_ID";
}
