/*
 * Displays one match between a home and a guest team as a Unity UI view: team icons, names, result
 * icons, score text, loser masks and highlight states. Initialize fills the view from a
 * Match<Team>, taking team icons from the application's content provider and result sprites and
 * colors from OldUIController.Instance. Reset puts it back into a blank unplayed state.
 * Throughout, index 0 means the home side and any other index means the guest side. The score
 * holders, masks, highlight backgrounds and element arrays may be left unassigned, because the
 * methods using them check them first.
 */
using Assets.Content.Scripts.System;
using UnityEngine;
using UnityEngine.UI;

public class MatchView : MonoBehaviour, IHighlightable
{
    [SerializeField]
    private Image _homeTeamIconHolder;

    [SerializeField]
    private Image _guestTeamIconHolder;

    [SerializeField]
    private Text _homeTeamNameHolder;

    [SerializeField]
    private Text _guestTeamNameHolder;

    [SerializeField]
    private Image _homeTeamScoreHolder;

    [SerializeField]
    private Image _guestTeamScoreHolder;

    [SerializeField]
    private Text _unplayedMatchLabelHolder;

    [SerializeField]
    private Text[] _completedMatchElements;

    [SerializeField]
    private Text _homeScoreHolder;

    [SerializeField]
    private Text _guestScoreHolder;

    [SerializeField]
    private GameObject _homeMatchResultMask;

    [SerializeField]
    private GameObject _guestMatchResultMask;

    [SerializeField]
    private GameObject _homeTeamHighlightedBackground;

    [SerializeField]
    private GameObject _guestTeamHighlightedBackground;

    [SerializeField]
    private GameObject[] _elemetsAfterMatch;

    [SerializeField]
    private GameObject[] _elementBeforeMatch;

    /// <summary>
    /// The caller picks full or short names and the icon source. isNextMatch switches to the
    /// content provider's next-match icon set. Only the result icons are set here; score text,
    /// masks and completed-match labels are left as they were.
    /// </summary>
    public void Initialize(Match<Team> match, bool useShortNames, bool toUpper = true, bool isNextMatch = false)
    {
        string homeTeamName = useShortNames ? match.HomeTeam.ShortName : match.HomeTeam.Name;
        string guestTeamName = useShortNames ? match.GuestTeam.ShortName : match.GuestTeam.Name;

        // false hides the before-match elements and shows the after-match ones. Nothing changes if
        // either array is unassigned.
        SetElementsState(false);
        if (isNextMatch)
        {
            SetHomeTeamIcon(Singleton<ApplicationController>.Instance.ContentProvider.GetNextMatchTeamIcon(match.HomeTeam.TeamId));
            SetGuestTeamIcon(Singleton<ApplicationController>.Instance.ContentProvider.GetNextMatchTeamIcon(match.GuestTeam.TeamId));
        }
        else
        {
            SetHomeTeamIcon(Singleton<ApplicationController>.Instance.ContentProvider.GetTeamIcon(match.HomeTeam.TeamId));
            SetGuestTeamIcon(Singleton<ApplicationController>.Instance.ContentProvider.GetTeamIcon(match.GuestTeam.TeamId));
        }

        SetHomeTeamName(homeTeamName, toUpper);
        SetGuestTeamName(guestTeamName, toUpper);

        SetMatchResult(match.Result);
    }

    /// <summary>
    /// Returns the view to its unplayed look: before-match elements shown, default icons on both
    /// sides, empty names, masks hidden and no highlight.
    /// </summary>
    public void Reset()
    {
        SetElementsState(true);
        SetHomeTeamIcon(OldUIController.Instance.DefaultMatchResultIcon);
        SetGuestTeamIcon(OldUIController.Instance.DefaultMatchResultIcon);
        SetMatchResult(MatchResult.None);

        // toUpper defaults to true here, and an empty string stays empty after ToUpper.
        SetHomeTeamName(string.Empty);
        SetGuestTeamName(string.Empty);

        SetMask(MatchResult.None);
        // Unlike Highlight's reset, UnHighlight recolors the name even if it was never
        // highlighted, so both names end up in the default text color.
        UnHighlight(0);
        UnHighlight(1);
        ResetBackgroundState();
    }

    public void SetActive(bool state)
    {
        gameObject.SetActive(state);
    }

    public void SetHomeTeamIcon(Sprite icon)
    {
        _homeTeamIconHolder.sprite = icon;
    }

    public void SetGuestTeamIcon(Sprite icon)
    {
        _guestTeamIconHolder.sprite = icon;
    }

    /// <summary>
    /// With toUpper true, a null name throws a NullReferenceException from ToUpper.
    /// </summary>
    public void SetHomeTeamName(string name, bool toUpper = true)
    {
        if (toUpper)
        {
            _homeTeamNameHolder.text = name.ToUpper();
        }
        else
        {
            _homeTeamNameHolder.text = name;
        }
    }

    public void SetGuestTeamName(string name, bool toUpper = true)
    {
        if (toUpper)
        {
            _guestTeamNameHolder.text = name.ToUpper();
        }
        else
        {
            _guestTeamNameHolder.text = name;
        }
    }

    public void SetHomeScore(int value)
    {
        _homeScoreHolder.text = value.ToString();
    }

    public void SetGuestScore(int value)
    {
        _guestScoreHolder.text = value.ToString();
    }

    /// <summary>
    /// Only MatchResult.None counts as unplayed. Won, Draw and Lose hide the unplayed label and
    /// show every completed-match element.
    /// </summary>
    public void SetMatchViewDependingOnResult(MatchResult matchResult)
    {
        bool isMatchUnplayed = matchResult == MatchResult.None;

        _unplayedMatchLabelHolder.gameObject.SetActive(isMatchUnplayed);

        foreach(Text completedMatchElement in _completedMatchElements)
        {
            completedMatchElement.gameObject.SetActive(!isMatchUnplayed);
        }
    }

    /// <summary>
    /// At most one name is highlighted at a time. For example, Highlight(1) after Highlight(0)
    /// first restores the home name to the default color, then colors the guest name.
    /// </summary>
    public void Highlight(int index)
    {
        if (index == 0)
        {
            ResetFieldsHighlightState();
            HighlightField(_homeTeamNameHolder);
        }
        else
        {
            ResetFieldsHighlightState();
            HighlightField(_guestTeamNameHolder);
        }
    }

    /// <summary>
    /// Both backgrounds are cleared first, so at most one stays active. A side whose background is
    /// unassigned simply ends with none shown.
    /// </summary>
    public void HighlightBackground(int index)
    {
        ResetBackgroundState();
        if (index == 0)
        {
            if (_homeTeamHighlightedBackground)
            {
                _homeTeamHighlightedBackground.SetActive(true);
            }
        }
        else
        {
            if (_guestTeamHighlightedBackground)
            {
                _guestTeamHighlightedBackground.SetActive(true);
            }
        }
    }

    public void UnHighlight(int index)
    {
        if (index == 0)
        {
            UnHighlightField(_homeTeamNameHolder);
        }
        else
        {
            UnHighlightField(_guestTeamNameHolder);
        }
    }

    private void ResetFieldsHighlightState()
    {
        // Each name is recolored only if it currently shows the highlight color, so other custom
        // colors survive.
        ProcessFieldState(_homeTeamNameHolder);
        ProcessFieldState(_guestTeamNameHolder);
    }

    private void ResetBackgroundState()
    {
        ProccessBackground();
    }

    private void ProcessFieldState(Text field)
    {
        if (IsHighlighted(field))
        {
            UnHighlightField(field);
        }
    }

    private void ProccessBackground()
    {
        if (_homeTeamHighlightedBackground && _homeTeamHighlightedBackground.activeSelf)
        {
            _homeTeamHighlightedBackground.SetActive(false);
        }

        if (_guestTeamHighlightedBackground && _guestTeamHighlightedBackground.activeSelf)
        {
            _guestTeamHighlightedBackground.SetActive(false);
        }
    }

    /// <summary>
    /// Highlight state is not stored anywhere. It is read back from the text color, so setting a
    /// name to the highlight color by other means also counts as highlighted.
    /// </summary>
    private bool IsHighlighted(Graphic field)
    {
        return field.color == OldUIController.Instance.HighlightColor;
    }

    private void HighlightField(Text field)
    {
        field.color = OldUIController.Instance.HighlightColor;
    }

    private void UnHighlightField(Text field)
    {
        field.color = OldUIController.Instance.DefaultTextColor;
    }

    /// <summary>
    /// The two-argument Vector3 constructor sets z to 0. Repeated calls compound: with a factor of
    /// 1.2, two calls give a scale of 1.44 on x and y.
    /// </summary>
    private void HighlightIcon(Image icon)
    {
        Vector3 scale = icon.rectTransform.localScale;
        float factor = OldUIController.Instance.HighlightIconScaleFactor;
        icon.rectTransform.localScale = new Vector3(scale.x * factor, scale.y * factor); 
    }

    /// <summary>
    /// The result is read from the home team's side. Won gives home the victory icon and guest the
    /// defeat icon; Draw gives both the draw icon; None gives both the default icon. Lose, and any
    /// value not matched above, gives home defeat and guest victory. Nothing is set if either score
    /// holder is unassigned.
    /// </summary>
    public void SetMatchResult(MatchResult matchResult)
    {
        if (!_homeTeamScoreHolder || !_guestTeamScoreHolder)
        {
            return;
        }

        if (matchResult == MatchResult.None)
        {
            _homeTeamScoreHolder.sprite = GetScoreIcon(MatchResult.None);
            _guestTeamScoreHolder.sprite = GetScoreIcon(MatchResult.None);
            return;
        }

        if (matchResult == MatchResult.Won)
        {
            _homeTeamScoreHolder.sprite = GetScoreIcon(MatchResult.Won);
            _guestTeamScoreHolder.sprite = GetScoreIcon(MatchResult.Lose);
            return;
        }

        if (matchResult == MatchResult.Draw)
        {
            _homeTeamScoreHolder.sprite = GetScoreIcon(MatchResult.Draw);
            _guestTeamScoreHolder.sprite = GetScoreIcon(MatchResult.Draw);
            return;
        }

        _homeTeamScoreHolder.sprite = GetScoreIcon(MatchResult.Lose);
        _guestTeamScoreHolder.sprite = GetScoreIcon(MatchResult.Won);
    }

    /// <summary>
    /// Won masks the guest side, Lose masks the home side, Draw changes nothing and None hides both
    /// masks. Won and Lose do not clear the other side's mask first.
    /// </summary>
    public void SetMask(MatchResult matchResult)
    {
        if (!_homeMatchResultMask || !_guestMatchResultMask)
        {
            return;
        }

        if (matchResult == MatchResult.Won)
        {
            _guestMatchResultMask.SetActive(true);
            // Only the alpha is changed, to 0.4, so the losing team's icon fades while keeping its
            // tint.
            _guestTeamIconHolder.color = new Color(_guestTeamIconHolder.color.r, _guestTeamIconHolder.color.g, _guestTeamIconHolder.color.b, 0.4f);
        }

        if (matchResult == MatchResult.Lose)
        {
            _homeMatchResultMask.SetActive(true);
            _homeTeamIconHolder.color = new Color(_homeTeamIconHolder.color.r, _homeTeamIconHolder.color.g, _homeTeamIconHolder.color.b, 0.4f);
        }

        if (matchResult == MatchResult.None)
        {
            _guestMatchResultMask.SetActive(false);
            _homeMatchResultMask.SetActive(false);
        }
    }

    /// <summary>
    /// Maps each result to one of the sprites held by OldUIController. Any enum value outside these
    /// four cases throws ArgumentOutOfRangeException.
    /// </summary>
    private Sprite GetScoreIcon(MatchResult matchResult)
    {
        switch (matchResult)
        {
            case MatchResult.Won:
                return OldUIController.Instance.VictoryMatchResultIcon;
            case MatchResult.Draw:
                return OldUIController.Instance.DrawMatchResultIcon;
            case MatchResult.Lose:
                return OldUIController.Instance.DefeatMatchResultIcon;
            case MatchResult.None:
                return OldUIController.Instance.DefaultMatchResultIcon;
        }
        throw new System.ArgumentOutOfRangeException("matchResult", matchResult, null);
    }

    /// <summary>
    /// The two arrays always get opposite states: true shows the before-match elements and hides
    /// the after-match ones.
    /// </summary>
    private void SetElementsState(bool state)
    {
        if (_elementBeforeMatch == null || _elemetsAfterMatch == null)
        {
            return;
        }

        for (int i = 0; i < _elementBeforeMatch.Length; i++)
        {
            _elementBeforeMatch[i].SetActive(state);
        }

        for (int i = 0; i < _elemetsAfterMatch.Length; i++)
        {
            _elemetsAfterMatch[i].SetActive(!state);
        }
    }
}
