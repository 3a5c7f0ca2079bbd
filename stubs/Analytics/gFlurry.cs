using System;
public static class gFlurry
{
    public static void setUserID(string id) { throw new System.NotImplementedException("TODO"); }
}
