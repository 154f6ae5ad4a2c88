/// <summary>
/// An immutable record of one fixture with a home side, a guest side and a result. The team type is
/// unconstrained, and the tests read Won as a home win.
/// </summary>
public class Match<T>
{
    private readonly T _homeTeam;

    private readonly T _guestTeam;

    private readonly MatchResult _result;

    public Match(T homeTeam, T guestTeam, MatchResult result)
    {
        _homeTeam = homeTeam;
        _guestTeam = guestTeam;
        _result = result;
    }

    public T HomeTeam
    {
        get
        {
            return _homeTeam;
        }
    }

    public T GuestTeam
    {
        get
        {
            return _guestTeam;
        }
    }

    public MatchResult Result
    {
        get
        {
            return _result;
        }
    }
}
