/*
 * Drives the turtle program's MainForm through FormDriver to check several things: editor
 * colouring, running with ESEGUI or F5, recalling code with RECUPERA, error display and console
 * clearing. It also checks that a defined procedure is saved to a file and replayed in a later
 * session. Every instance first calls TestDesktop.Use so saved procedures land in the scratch
 * folder.
 */
extern alias turtle;
using System.Drawing;
using LogoSharp.Core;
using turtle::LogoSharp.Turtle.Forms;
using turtle::LogoSharp.Turtle.Graphics;
using ProcedureStorage = turtle::LogoSharp.GeoGebra.ProcedureStorage;
using ExecutionContext = LogoSharp.Core.Runtime.ExecutionContext;

namespace LogoSharp.Tests;

/// <summary>The turtle program's own editor, console and saved procedures.</summary>
public class TurtleFormTests
{
    /// <summary>
    /// Touching the empty Use method runs TestDesktop's static constructor, which points the
    /// Desktop at the scratch folder before any form is built.
    /// </summary>
    public TurtleFormTests() => TestDesktop.Use();

    [Fact]
    public void Esegui_prints_recupera_brings_back_and_cs_clears_the_console()
    {
        using var ui = new FormDriver(new MainForm());
        ui.Type("stampa somma 2 3 fd 100");
        Assert.Equal(Color.DodgerBlue, ui.EditorColorAt("stampa"));
        Assert.Equal(Color.LimeGreen, ui.EditorColorAt("somma"));
        Assert.Equal(Color.Gray, ui.EditorColorAt("fd"));
        ui.Click("ESEGUI");
        // Only somma's 5 is printed, since the turtle move adds no console text, and the editor is
        // emptied after the run.
        Assert.Equal("5\n", ui.Console.Text);
        Assert.Equal("", ui.Editor.Text);

        // RECUPERA puts the text of the last run back into the emptied editor.
        ui.Click("RECUPERA");
        Assert.Equal("stampa somma 2 3 fd 100", ui.Editor.Text);

        ui.Type("print quotient 1 0");
        ui.PressF5();
        Assert.Contains("[Errore]: Errore: Errore LOGO: Divisione per zero non consentita.", ui.Console.Text);
        Assert.Equal(Color.Red, ui.ConsoleColorAt("[Errore]"));

        ui.Type("cs");
        ui.Click("ESEGUI");
        Assert.Equal("", ui.Console.Text);
    }

    [Fact]
    public void Saved_procedure_is_written_and_replayed_at_the_next_start()
    {
        using (var first = new FormDriver(new MainForm()))
        {
            first.Type("to passoturtle :n\nrepeat 2 [fd :n rt 90]\nend");
            first.Click("ESEGUI");
        }
        // The saved file indents body lines by four spaces and ends with a newline; CRLF is turned
        // into LF so the check holds whatever line endings were written.
        Assert.Equal("to passoturtle :n\n    repeat 2 [fd :n rt 90]\nend\n",
            File.ReadAllText(Path.Combine(ProcedureStorage.ProceduresFolder, "passoturtle.txt")).Replace("\r\n", "\n"));
        Assert.StartsWith(TestDesktop.Folder, ProcedureStorage.ProceduresFolder);

        // A fresh context replays the saved files as the form does at start.
        var world = new TurtleWorld(1600, 1200);
        var engine = new LogoEngine(new ExecutionContext(world, null, _ => { }));
        foreach (var text in ProcedureStorage.LoadProcedureTexts())
            Assert.True(engine.Execute(text).Success);
        Assert.True(engine.Execute("passoturtle 50").Success);
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(world.GetSvg(null), "<line").Count);

        using var second = new FormDriver(new MainForm());
        second.Type("passoturtle 10");
        // The new form has loaded the saved file at start, so the name is coloured as a known
        // procedure and running it prints nothing.
        Assert.Equal(Color.DarkCyan, second.EditorColorAt("passoturtle"));
        second.Click("ESEGUI");
        Assert.Equal("", second.Console.Text);
    }
}
