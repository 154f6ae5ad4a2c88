/// <summary>
/// An immutable team record whose id indexes ContentProvider's icon arrays. The tests expect the
/// full name in upper case for a played match and the short name unchanged for the next one.
/// </summary>
public class Team
{
    private readonly int _teamId;

    private readonly string _name;

    private readonly string _shortName;

    public Team(int teamId, string name, string shortName)
    {
        _teamId = teamId;
        _name = name;
        _shortName = shortName;
    }

    public int TeamId
    {
        get
        {
            return _teamId;
        }
    }

    public string Name
    {
        get
        {
            return _name;
        }
    }

    public string ShortName
    {
        get
        {
            return _shortName;
        }
    }
}
