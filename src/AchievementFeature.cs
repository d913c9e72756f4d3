/// <summary>
/// Achievement goals. Stored goals are loaded first, then the progress systems report, then the
/// completion check runs; the start systems come after it, because the restart flag it sets is
/// destroyed at cleanup in the same frame.
/// </summary>
public sealed class AchievementFeature : Feature
{
    public AchievementFeature(Contexts contexts)
    {
        Add(new SyncAchievementsSystem(contexts));
        Add(new SyncPopsAchievementSystem(contexts));
        Add(new SyncConnectAchievementSystem(contexts));
        Add(new SyncPieceScoreAchievementSystem(contexts));
        Add(new SyncBoosterAchievementSystem(contexts));
        Add(new SyncScoreAchievementSystem(contexts));
        Add(new SyncGlobalRankAchievementSystem(contexts));
        Add(new SyncThemeAchievementSystem(contexts));

        Add(new StartFirstAchievementSystem(contexts));

        Add(new PopsAchievementSystem(contexts));
        Add(new ConnectAchievementSystem(contexts));
        Add(new PieceScoreAchievementSystem(contexts));
        Add(new BoosterAchievementSystem(contexts));
        Add(new ScoreAchievementSystem(contexts));
        Add(new GlobalRankAchievementSystem(contexts));
        Add(new ThemeAchievementSystem(contexts));

        Add(new StartNextAchievementSystem(contexts));

        Add(new StartPopsAchievementSystem(contexts));
        Add(new StartConnectAchievementSystem(contexts));
        Add(new StartPieceScoreAchievementSystem(contexts));
        Add(new StartBoosterAchievementSystem(contexts));
        Add(new StartScoreAchievementSystem(contexts));
        Add(new StartGlobalRankAchievementSystem(contexts));
        Add(new StartThemeAchievementSystem(contexts));
    }
}
