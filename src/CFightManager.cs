public static class CFightManager
{
    /// <summary>
    /// Static, so one value is shared by every caller.
    /// </summary>
    public static int PlayerWarType;
}
