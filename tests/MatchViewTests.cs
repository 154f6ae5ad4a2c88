using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchViewTests
{
    private static readonly Match<Team> PlayedMatch = new Match<Team>(new Team(1, "Northfield Rovers", "Rovers"), new Team(2, "Southport City", "City"), MatchResult.Won);

    private static T Part<T>(MatchView view, string fieldName)
    {
        return Scene.Field<T>(view, fieldName);
    }

    [Fact]
    public void InitializeTakesIconsFromTheirLookupsAndShowsNamesAndBadges()
    {
        MatchView view = Scene.Load();

        view.Initialize(PlayedMatch, false);
        Assert.Equal("team 1", Part<Image>(view, "_homeTeamIconHolder").sprite.name);
        Assert.Equal("team 2", Part<Image>(view, "_guestTeamIconHolder").sprite.name);
        Assert.Equal("NORTHFIELD ROVERS", Part<Text>(view, "_homeTeamNameHolder").text);
        Assert.Equal("victory badge", Part<Image>(view, "_homeTeamScoreHolder").sprite.name);
        Assert.Equal("defeat badge", Part<Image>(view, "_guestTeamScoreHolder").sprite.name);
        Assert.True(Part<GameObject[]>(view, "_elemetsAfterMatch")[0].activeSelf);
        Assert.False(Part<GameObject[]>(view, "_elementBeforeMatch")[0].activeSelf);

        view.Initialize(PlayedMatch, true, false, true);
        Assert.Equal("next-match team 1", Part<Image>(view, "_homeTeamIconHolder").sprite.name);
        Assert.Equal("next-match team 2", Part<Image>(view, "_guestTeamIconHolder").sprite.name);
        Assert.Equal("City", Part<Text>(view, "_guestTeamNameHolder").text);
    }

    [Fact]
    public void HighlightColoursOnlyTheChosenNameAndUnHighlightClearsIt()
    {
        MatchView view = Scene.Load();
        Text home = Part<Text>(view, "_homeTeamNameHolder");
        Text guest = Part<Text>(view, "_guestTeamNameHolder");

        view.Highlight(0);
        view.Highlight(1);
        Assert.Equal(OldUIController.Instance.DefaultTextColor, home.color);
        Assert.Equal(OldUIController.Instance.HighlightColor, guest.color);

        view.UnHighlight(1);
        Assert.Equal(OldUIController.Instance.DefaultTextColor, guest.color);
    }

    [Fact]
    public void HighlightBackgroundShowsOnlyTheChosenOneAndSkipsAMissingOne()
    {
        MatchView view = Scene.Load();
        GameObject home = Part<GameObject>(view, "_homeTeamHighlightedBackground");

        view.HighlightBackground(0);
        view.HighlightBackground(1);
        Assert.False(home.activeSelf);
        Assert.True(Part<GameObject>(view, "_guestTeamHighlightedBackground").activeSelf);

        Scene.Fill(view, "_guestTeamHighlightedBackground", null);
        view.HighlightBackground(0);
        Assert.True(home.activeSelf);
    }
}
