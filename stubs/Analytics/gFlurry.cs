// Stand-in for the Flurry analytics service (an outside service): records the user id it is given.
public static class gFlurry
{
    public static string UserID { get; private set; }

    public static void setUserID(string id)
    {
        UserID = id;
    }
}
