// Stand-in for the game-analytics service (an outside service): records the level it is given.
public static class AnalyticsService
{
    public static int Level { get; private set; }

    public static void ReportLevel(int level)
    {
        Level = level;
    }
}
