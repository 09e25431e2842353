/*
 * Runs Logo code through LogoEngine on a 1600 by 1200 TurtleWorld and checks the SVG it renders.
 * Expected coordinates are therefore SVG pixels, with the turtle's origin at (800, 600) and y
 * growing downward. Draw fails the test on an error and returns the whole picture, and Lines picks
 * out its line elements in drawing order. Level completions are collected from the world's event.
 */
extern alias turtle;
using System.Text.RegularExpressions;
using LogoSharp.Core;
using turtle::LogoSharp.Turtle.Graphics;
using ExecutionContext = LogoSharp.Core.Runtime.ExecutionContext;

namespace LogoSharp.Tests;

/// <summary>Turtle drawing and levels, through LogoEngine with the real TurtleWorld.</summary>
public class TurtleTests
{
    private readonly TurtleWorld _world = new(1600, 1200);
    private readonly LogoEngine _engine;
    private readonly List<string> _completed = new();

    public TurtleTests()
    {
        _world.OnLevelCompleted += message => _completed.Add(message);
        _engine = new LogoEngine(new ExecutionContext(_world, null, _ => { }));
    }

    private string Draw(string code)
    {
        var result = _engine.Execute(code);
        Assert.True(result.Success, result.ErrorMessage);
        return _world.GetSvg(null);
    }

    private static List<string> Lines(string svg) => Regex.Matches(svg, "<line [^>]*>").Cast<Match>().Select(m => m.Value).ToList();

    [Fact]
    public void Square_gives_four_lines_from_the_centre_going_up_then_right()
    {
        var lines = Lines(Draw("repeat 4 [fd 100 rt 90]"));
        Assert.Equal(4, lines.Count);
        // From the centre facing up, fd 100 lowers SVG y from 600 to 500.
        Assert.Equal("<line x1=\"800\" y1=\"600\" x2=\"800\" y2=\"500\" stroke=\"white\" stroke-width=\"2\"/>", lines[0]);
        Assert.Contains("x1=\"800\" y1=\"500\" x2=\"900\" y2=\"500\"", lines[1]);
        Assert.True(_engine.Execute("fd 1").HasGraphicsUpdate);
    }

    [Fact]
    public void Pen_colour_position_heading_and_turtle_shape()
    {
        // With the pen up nothing is drawn, yet the turtle ends at logo (-20, 50), SVG (780, 550),
        // where the next line starts.
        Assert.Empty(Lines(Draw("penup fd 50 lt 90 fd 20")));
        var lines = Lines(Draw("pendown setpencolor 4 setpos [100 -100] pennabassa colore 17 home setheading 90 fd 10 point [0 0]"));
        // setpos [100 -100] maps to SVG (900, 700) because y is flipped. Then home draws back to
        // the centre, setheading 90 fd 10 goes right to (810, 600), and point [0 0] draws back to
        // the centre.
        Assert.Equal(new[] { "x1=\"780\" y1=\"550\" x2=\"900\" y2=\"700\" stroke=\"red\"", "x1=\"900\" y1=\"700\" x2=\"800\" y2=\"600\" stroke=\"blue\"",
                             "x1=\"800\" y1=\"600\" x2=\"810\" y2=\"600\" stroke=\"blue\"", "x1=\"810\" y1=\"600\" x2=\"800\" y2=\"600\" stroke=\"blue\"" },
            lines.Select(l => Regex.Match(l, "x1=.*stroke=\"\\w+\"").Value));
        // The visible turtle is drawn as a polygon; hidepos removes it and mp shows it again.
        Assert.Contains("<polygon", Draw("showpos"));
        Assert.DoesNotContain("<polygon", Draw("hidepos"));
        Assert.Contains("<polygon", Draw("mp"));
        Assert.Contains("SETPOS richiede una lista con due coordinate", _engine.Execute("setpos 5").ErrorMessage);
    }

    [Fact]
    public void Clearscreen_erases_the_drawing_and_brings_the_turtle_home()
    {
        Draw("rt 90 fd 100 cs");
        // cs wiped the earlier line and reset position and heading, so fd 10 goes straight up from
        // the centre.
        var lines = Lines(Draw("fd 10"));
        Assert.Single(lines);
        Assert.Contains("x1=\"800\" y1=\"600\" x2=\"800\" y2=\"590\"", lines[0]);
    }

    [Fact]
    public void Level_is_completed_once_when_every_target_is_reached()
    {
        var svg = Draw("livello 2 rt 90 fd 200");
        Assert.Equal(2, Regex.Matches(svg, "<circle").Count);
        Assert.Empty(_completed);
        // Only after this move are all targets reached, and the later move below does not report
        // the level again.
        Draw("lt 90 fd 200");
        Assert.Equal(new[] { "Livello 2 completato!" }, _completed);
        Draw("home fd 300");
        Assert.Single(_completed);
    }

    [Fact]
    public void Unknown_level_fails_with_an_italian_message()
    {
        var result = _engine.Execute("level 99");
        Assert.False(result.Success);
        Assert.Equal("Errore: Il livello '99' non esiste.", result.ErrorMessage);
    }
}
