using System;
using Game.Type;
public class CMovieDataMgr
{
    public void CallPlayMovie(string movie, E_MovieState state) { throw new System.NotImplementedException("TODO"); }
}
