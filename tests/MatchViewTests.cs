/*
 * xUnit tests that build a fresh view with Scene.Load in each case, so every test starts from
 * newly registered singletons. Each test drives MatchView through its public calls and reads its
 * private serialized parts by field name. Sprite names set by Scene.Load show which lookup or
 * badge was picked. Colour checks compare against the values on OldUIController.Instance.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchViewTests
{
    /// <summary>
    /// Home id 1 and guest id 2 pick the second and third of each four-sprite array, and the result
    /// is a home win.
    /// </summary>
    private static readonly Match<Team> PlayedMatch = new Match<Team>(new Team(1, "Northfield Rovers", "Rovers"), new Team(2, "Southport City", "City"), MatchResult.Won);

    private static T Part<T>(MatchView view, string fieldName)
    {
        return Scene.Field<T>(view, fieldName);
    }

    private static string[] Badges(MatchView view)
    {
        // Returns the home badge name first, then the guest badge name.
        return new[] { Part<Image>(view, "_homeTeamScoreHolder").sprite.name, Part<Image>(view, "_guestTeamScoreHolder").sprite.name };
    }

    [Fact]
    public void InitializeTakesIconsFromTheirLookupsAndShowsNamesAndBadges()
    {
        MatchView view = Scene.Load();

        view.Initialize(PlayedMatch, false);
        Assert.Equal("team 1", Part<Image>(view, "_homeTeamIconHolder").sprite.name);
        Assert.Equal("team 2", Part<Image>(view, "_guestTeamIconHolder").sprite.name);
        Assert.Equal("NORTHFIELD ROVERS", Part<Text>(view, "_homeTeamNameHolder").text);
        // The result is read from the home side, so home gets the victory badge and the guest the
        // defeat badge.
        Assert.Equal(new[] { "victory badge", "defeat badge" }, Badges(view));
        Assert.True(Part<GameObject[]>(view, "_elemetsAfterMatch")[0].activeSelf);
        Assert.False(Part<GameObject[]>(view, "_elementBeforeMatch")[0].activeSelf);

        // This second Initialize runs on the same view without a Reset, and it must still switch
        // icons to the next-match lookup and names to unchanged short names.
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

        // Index 0 is home and 1 is guest; highlighting 1 after 0 must leave home in the default
        // colour, so only one name is coloured at a time.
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

        // As with names, showing the guest background must hide the home one.
        view.HighlightBackground(0);
        view.HighlightBackground(1);
        Assert.False(home.activeSelf);
        Assert.True(Part<GameObject>(view, "_guestTeamHighlightedBackground").activeSelf);

        // With the guest background removed, HighlightBackground(0) must still show the home
        // background rather than fail on the empty part.
        Scene.Fill(view, "_guestTeamHighlightedBackground", null);
        view.HighlightBackground(0);
        Assert.True(home.activeSelf);
    }

    [Fact]
    public void ResetEmptiesAPlayedMatch()
    {
        MatchView view = Scene.Load();
        view.Initialize(PlayedMatch, false);
        // This marks every part Reset must restore: badges and names from Initialize, the home
        // mask from a loss, and the guest highlight and background.
        view.SetMask(MatchResult.Lose);
        view.Highlight(1);
        view.HighlightBackground(1);

        view.Reset();
        // After Reset the row looks unplayed and empty: before-match parts shown, after-match
        // parts hidden, icons and badges set to the default badge, and names emptied.
        Assert.True(Part<GameObject[]>(view, "_elementBeforeMatch")[1].activeSelf);
        Assert.False(Part<GameObject[]>(view, "_elemetsAfterMatch")[1].activeSelf);
        Assert.Equal("default badge", Part<Image>(view, "_homeTeamIconHolder").sprite.name);
        Assert.Equal(new[] { "default badge", "default badge" }, Badges(view));
        Assert.Equal("", Part<Text>(view, "_homeTeamNameHolder").text);
        Assert.False(Part<GameObject>(view, "_homeMatchResultMask").activeSelf);
        Assert.Equal(OldUIController.Instance.DefaultTextColor, Part<Text>(view, "_guestTeamNameHolder").color);
        Assert.False(Part<GameObject>(view, "_guestTeamHighlightedBackground").activeSelf);
    }

    [Fact]
    public void SetActiveHidesAndShowsTheView()
    {
        MatchView view = Scene.Load();

        // SetActive acts on the view's own GameObject, not on its parts.
        view.SetActive(false);
        Assert.False(view.gameObject.activeSelf);
        view.SetActive(true);
        Assert.True(view.gameObject.activeSelf);
    }

    [Fact]
    public void NamesAreUpperCasedUnlessToldAndScoresAreShown()
    {
        MatchView view = Scene.Load();

        view.SetHomeTeamName("Rovers");
        // False skips the upper-casing, and scores are written as plain integers.
        view.SetGuestTeamName("City", false);
        view.SetHomeScore(3);
        view.SetGuestScore(0);
        Assert.Equal("ROVERS", Part<Text>(view, "_homeTeamNameHolder").text);
        Assert.Equal("City", Part<Text>(view, "_guestTeamNameHolder").text);
        Assert.Equal("3", Part<Text>(view, "_homeScoreHolder").text);
        Assert.Equal("0", Part<Text>(view, "_guestScoreHolder").text);
    }

    [Fact]
    public void OnlyAnUnplayedMatchShowsTheUnplayedLabel()
    {
        MatchView view = Scene.Load();
        GameObject label = Part<Text>(view, "_unplayedMatchLabelHolder").gameObject;
        // Index 1 checks that the whole array is toggled, not just its first element.
        GameObject completed = Part<Text[]>(view, "_completedMatchElements")[1].gameObject;

        view.SetMatchViewDependingOnResult(MatchResult.None);
        Assert.True(label.activeSelf);
        Assert.False(completed.activeSelf);

        view.SetMatchViewDependingOnResult(MatchResult.Draw);
        Assert.False(label.activeSelf);
        Assert.True(completed.activeSelf);
    }

    [Fact]
    public void SetMatchResultGivesBadgesFromTheHomeSide()
    {
        MatchView view = Scene.Load();

        // An unplayed match gets the default badge on both sides.
        view.SetMatchResult(MatchResult.None);
        Assert.Equal(new[] { "default badge", "default badge" }, Badges(view));
        view.SetMatchResult(MatchResult.Won);
        Assert.Equal(new[] { "victory badge", "defeat badge" }, Badges(view));
        view.SetMatchResult(MatchResult.Draw);
        Assert.Equal(new[] { "draw badge", "draw badge" }, Badges(view));
        // The value 7 is not a defined member, and the expected result matches Lose: defeat for
        // home and victory for guest.
        view.SetMatchResult((MatchResult)7);
        Assert.Equal(new[] { "defeat badge", "victory badge" }, Badges(view));

        Image guest = Part<Image>(view, "_guestTeamScoreHolder");
        // With the home holder removed, the guest badge must still be set.
        Scene.Fill(view, "_homeTeamScoreHolder", null);
        view.SetMatchResult(MatchResult.Won);
        Assert.Equal("victory badge", guest.sprite.name);
    }

    [Fact]
    public void SetMaskDimsTheLosingSide()
    {
        MatchView view = Scene.Load();
        GameObject homeMask = Part<GameObject>(view, "_homeMatchResultMask");
        GameObject guestMask = Part<GameObject>(view, "_guestMatchResultMask");
        // Starting from None puts both masks into a known hidden state before the checks.
        view.SetMask(MatchResult.None);

        view.SetMask(MatchResult.Draw);
        Assert.False(homeMask.activeSelf || guestMask.activeSelf);

        // The losing side is masked and its icon dimmed to alpha 0.4, while the winner keeps full
        // alpha 1; a Draw masks neither side.
        view.SetMask(MatchResult.Won);
        Assert.True(guestMask.activeSelf);
        Assert.False(homeMask.activeSelf);
        Assert.Equal(0.4f, Part<Image>(view, "_guestTeamIconHolder").color.a);
        Assert.Equal(1f, Part<Image>(view, "_homeTeamIconHolder").color.a);

        view.SetMask(MatchResult.Lose);
        Assert.True(homeMask.activeSelf);
        Assert.Equal(0.4f, Part<Image>(view, "_homeTeamIconHolder").color.a);

        // Going back to None hides both masks again.
        view.SetMask(MatchResult.None);
        Assert.False(homeMask.activeSelf || guestMask.activeSelf);
    }

    [Fact]
    public void InitializeWithoutElementArraysTogglesNothing()
    {
        MatchView view = Scene.Load();
        GameObject before = Part<GameObject[]>(view, "_elementBeforeMatch")[0];
        // With the after-match array removed, Initialize must leave the before-match element as it
        // was while still setting the names.
        Scene.Fill(view, "_elemetsAfterMatch", null);

        view.Initialize(PlayedMatch, false);
        Assert.True(before.activeSelf);
        Assert.Equal("SOUTHPORT CITY", Part<Text>(view, "_guestTeamNameHolder").text);
    }
}
