using System;
using Game.Type;
// Stands in for the movie player: it names the movie it plays.
public class CMovieDataMgr
{
    public void CallPlayMovie(string movie, E_MovieState state)
    {
        Console.WriteLine("[movie] " + movie);
    }
}
