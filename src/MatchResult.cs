/// <summary>
/// The outcome of a match from the home side; None marks an unplayed match.
/// </summary>
public enum MatchResult
{
    None,
    Won,
    Draw,
    Lose
}
