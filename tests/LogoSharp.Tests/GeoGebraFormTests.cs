/*
 * Drives the GeoGebra MainForm end to end. Typing colours keywords and names, and ESEGUI or F5 run
 * the editor text into the console. RECUPERA restores the program last run, SALVA writes the
 * programs run so far to a file, and APRI reads that file back.
 */
using System.Drawing;
using LogoSharp.GeoGebra.Forms;

namespace LogoSharp.Tests;

/// <summary>The GeoGebra program's own editor, console and files.</summary>
public class GeoGebraFormTests
{
    public GeoGebraFormTests() => TestDesktop.Use();

    [Fact]
    public void Esegui_recupera_salva_and_apri_through_the_form()
    {
        const string code = "point \"A [0 0] point \"B [3 4] print distance \"A \"B";
        using var ui = new FormDriver(new MainForm());
        ui.Type(code);
        Assert.Equal(Color.LimeGreen, ui.EditorColorAt("distance"));
        Assert.Equal(Color.DodgerBlue, ui.EditorColorAt("print"));
        Assert.Equal(Color.Cyan, ui.EditorColorAt("\"B"));
        ui.Click("ESEGUI");
        ui.WaitForConsole(text => text.Length > 0);
        // The distance from (0,0) to (3,4) is √(9+16) = 5.
        Assert.Equal("5\n", ui.Console.Text);

        ui.Click("RECUPERA");
        Assert.Equal(code, ui.Editor.Text);
        ui.PressF5();
        ui.WaitForConsole(text => text.Length > 2);
        Assert.Equal("5\n5\n", ui.Console.Text);

        ui.Type("print sqrt -1");
        ui.Click("ESEGUI");
        ui.WaitForConsole(text => text.Contains("[Errore]"));
        // The whole error line is red, and its text nests the console prefix, the engine's
        // "Errore: " and the math message.
        Assert.Equal(Color.Red, ui.ConsoleColorAt("[Errore]: Errore: Errore LOGO: Impossibile calcolare la radice quadrata di un numero negativo."));

        var file = Path.Combine(TestDesktop.Folder, "storia.txt");
        ui.ClickThroughDialogs("SALVA", (file, "Save"), (null, "OK"));
        Assert.Equal(code + Environment.NewLine + "print sqrt -1", File.ReadAllText(file));

        ui.Type("clearall");
        // APRI raises a Yes question before the open dialog, and the answers follow that order.
        ui.ClickThroughDialogs("APRI", (null, "Yes"), (file, "Open"));
        Assert.Equal(File.ReadAllText(file), ui.Editor.Text);
    }
}
