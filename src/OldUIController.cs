/*
 * A scene-wide singleton holding the shared look of match rows: a badge sprite for each result
 * plus a default, highlighted and normal text colours, and an icon scale factor. Values are set on
 * the component and only read through properties.
 */
using Assets.Content.Scripts.System;
using UnityEngine;

public class OldUIController : Singleton<OldUIController>
{
    /// <summary>
    /// The tests expect this badge for None and after Reset.
    /// </summary>
    [SerializeField]
    private Sprite _defaultMatchResultIcon;

    [SerializeField]
    private Sprite _victoryMatchResultIcon;

    [SerializeField]
    private Sprite _drawMatchResultIcon;

    [SerializeField]
    private Sprite _defeatMatchResultIcon;

    /// <summary>
    /// The tests expect a highlighted name to take this colour and an unhighlighted one to return
    /// to _defaultTextColor.
    /// </summary>
    [SerializeField]
    private Color _highlightColor;

    [SerializeField]
    private Color _defaultTextColor;

    [SerializeField]
    private float _highlightIconScaleFactor;

    public Sprite DefaultMatchResultIcon
    {
        get
        {
            return _defaultMatchResultIcon;
        }
    }

    public Sprite VictoryMatchResultIcon
    {
        get
        {
            return _victoryMatchResultIcon;
        }
    }

    public Sprite DrawMatchResultIcon
    {
        get
        {
            return _drawMatchResultIcon;
        }
    }

    public Sprite DefeatMatchResultIcon
    {
        get
        {
            return _defeatMatchResultIcon;
        }
    }

    public Color HighlightColor
    {
        get
        {
            return _highlightColor;
        }
    }

    public Color DefaultTextColor
    {
        get
        {
            return _defaultTextColor;
        }
    }

    public float HighlightIconScaleFactor
    {
        get
        {
            return _highlightIconScaleFactor;
        }
    }
}
