/*
 * Builds a match row with Scene.Load and fills it twice. The first pass shows a played home win of
 * three to one. After a Reset, the second pass shows an upcoming match with the sides swapped.
 * After each pass, every serialized part of the view is printed with its text, colour, sprite and
 * shown state.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

MatchView view = Scene.Load();
Team home = new Team(1, "Northfield Rovers", "Rovers");
Team guest = new Team(2, "Southport City", "City");

view.Initialize(new Match<Team>(home, guest, MatchResult.Won), false);
view.SetHomeScore(3);
view.SetGuestScore(1);
view.SetMatchViewDependingOnResult(MatchResult.Won);
view.SetMask(MatchResult.Won);
view.Highlight(0);
view.HighlightBackground(0);
Show("Played match", view);

// Reset comes first so that the tests' expectations hold: masks, highlights and badges from the
// played match do not carry into the next one.
view.Reset();
view.Initialize(new Match<Team>(guest, home, MatchResult.None), true, false, true);
Show("Next match", view);

static void Show(string title, MatchView view)
{
    Console.WriteLine(title + ":");
    foreach (FieldInfo field in Scene.SerializedFields(view))
    {
        object value = field.GetValue(view);
        // An array field prints one line per element; any other value is wrapped in a one-item
        // array so both go through the same loop.
        foreach (object item in value as Array ?? new object[] { value })
        {
            Console.WriteLine("  " + field.Name + ": " + Describe(item));
        }
    }
}

static string Describe(object item)
{
    if (item is Text text)
    {
        return $"text \"{text.text}\", colour ({text.color.r}, {text.color.g}, {text.color.b}, {text.color.a}), shown {text.gameObject.activeSelf}";
    }
    if (item is Image image)
    {
        return $"sprite {image.sprite?.name}, alpha {image.color.a}, shown {image.gameObject.activeSelf}";
    }
    // Scene.Create makes only Text, Image and bare GameObject parts, so anything that is not Text
    // or Image is a GameObject here.
    return "shown " + ((GameObject)item).activeSelf;
}
