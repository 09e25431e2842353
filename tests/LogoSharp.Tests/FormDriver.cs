/*
 * Finds a form's controls by walking its whole control tree: the editable RichTextBox is the
 * editor, the read-only one is the console, and buttons are keyed by caption. Input is set
 * directly on the controls, and the message loop is pumped with Application.DoEvents so the form
 * reacts as it would to a user. Modal dialogs are answered from a WinForms timer, because Click
 * blocks until they close.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace LogoSharp.Tests;

/// <summary>Drives a program's real MainForm as a user does: its editor, buttons, F5 and console.</summary>
internal sealed class FormDriver : IDisposable
{
    public FormDriver(Form form)
    {
        Form = form;
        Form.Show();
        Application.DoEvents();
        var all = Descendants(form).ToList();
        Editor = all.OfType<RichTextBox>().First(r => !r.ReadOnly);
        Console = all.OfType<RichTextBox>().First(r => r.ReadOnly);
        // ToDictionary throws if two buttons share a caption, so each caption must be unique on
        // the form.
        Buttons = all.OfType<Button>().ToDictionary(b => b.Text);
    }

    public Form Form { get; }
    public RichTextBox Editor { get; }
    public RichTextBox Console { get; }
    public Dictionary<string, Button> Buttons { get; }

    public void Type(string code)
    {
        Editor.Text = code;
        Application.DoEvents();
    }

    public void Click(string button) => Buttons[button].PerformClick();

    /// <summary>
    /// Clicks a button that opens modal dialogs and answers each in turn: the file name to type, if
    /// any, then the button to press.
    /// </summary>
    public void ClickThroughDialogs(string button, params (string? FileName, string Answer)[] answers)
    {
        var queue = new Queue<(string? FileName, string Answer)>(answers);
        using var timer = new Timer { Interval = 100 };
        // The timer keeps ticking inside the modal dialog's message loop, so it can act while
        // Click is blocked.
        timer.Tick += (_, _) =>
        {
            // A tick does nothing until a visible form other than the main one shows a button with
            // the next expected caption; answers are therefore used strictly in order.
            var dialog = queue.Count == 0 ? null : Application.OpenForms.Cast<Form>().ToList()
                .FirstOrDefault(f => f != Form && f.Visible && Descendants(f).OfType<Button>().Any(b => b.Text == queue.Peek().Answer));
            if (dialog == null) return;
            var (fileName, answer) = queue.Dequeue();
            var controls = Descendants(dialog).ToList();
            if (fileName != null)
                controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = fileName;
            controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
        };
        timer.Start();
        Click(button);
        // Every queued answer must have been used by the time the click returns.
        Assert.Empty(queue);
    }

    /// <summary>
    /// OnKeyDown is protected, so it is invoked through reflection to deliver F5 as a key press
    /// would.
    /// </summary>
    public void PressF5() =>
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(Form, new object[] { new KeyEventArgs(Keys.F5) });

    /// <summary>Pumps the UI until the console holds text or the time runs out.</summary>
    public void WaitForConsole(Func<string, bool> done, int milliseconds = 20000)
    {
        var until = DateTime.Now.AddMilliseconds(milliseconds);
        // On timeout this returns without failing; the test's next assertion reports the problem.
        while (!done(Console.Text) && DateTime.Now < until)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    public Color EditorColorAt(string word)
    {
        Editor.Select(Editor.Text.IndexOf(word, StringComparison.Ordinal), word.Length);
        return Editor.SelectionColor;
    }

    public Color ConsoleColorAt(string text)
    {
        Console.Select(Console.Text.IndexOf(text, StringComparison.Ordinal), text.Length);
        return Console.SelectionColor;
    }

    private static IEnumerable<Control> Descendants(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

    public void Dispose()
    {
        Form.Close();
        Form.Dispose();
    }
}
