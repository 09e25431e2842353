/*
 * Hosts a Logo-style editor, an output console and a turtle drawing in one Windows form, wiring a
 * LogoEngine to a TurtleWorld whose SVG is shown in a WebView2 control. Code typed in the left
 * column is syntax-coloured as it changes, run with the button or F5, and pushed onto a history
 * that the recover button pops back into the editor. Text the engine prints goes through the
 * context's OutputWriter into a shared buffer, which each run clears and then copies into the
 * console in colour. After every run the world's SVG is wrapped in an HTML page and loaded into
 * the browser control, once that control has finished its asynchronous setup.
 */
using LogoSharp.Core.Abstractions;
using LogoSharp.Core;
using LogoSharp.Core.Runtime;
using LogoSharp.GeoGebra;
using LogoSharp.Turtle.Graphics;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LogoSharp.Turtle.Forms;

public class MainForm : Form
{
    /// <summary>
    /// Drawing surface shared with the execution context; its SVG is re-read after every run, and
    /// its level-completed event writes to the console.
    /// </summary>
    private readonly TurtleWorld _turtleWorld;
    private readonly LogoSharp.Core.Runtime.ExecutionContext _context;
    private readonly LogoEngine _engine;

    private SplitContainer _mainContainer = null!;
    private WebView2? _webView;
    private RichTextBox _txtCode = null!;
    private RichTextBox _txtOutput = null!;
    /// <summary>
    /// Filled only through the context's OutputWriter, one line per printed text; ExecuteCode
    /// empties it before each run so that only that run's output reaches the console.
    /// </summary>
    private readonly StringBuilder _outputBuffer = new();
    /// <summary>
    /// Stack of submitted programs: ExecuteCode pushes each non-blank one and RecoverLastCode pops
    /// the newest.
    /// </summary>
    private readonly List<string> _executedCodesHistory = new();

    /// <summary>
    /// Set while a recolouring pass is pending or running, so TextChanged events raised by the
    /// colouring itself start no further pass.
    /// </summary>
    private bool _isHighlighting;

    /// <summary>
    /// The keyword sets below compare without regard to case and exist only to pick editor colours;
    /// GetTokenColor tests them in a fixed order, so a word listed in two sets takes the colour of
    /// the first one checked.
    /// </summary>
    private static readonly HashSet<string> KeywordsTurtle = new(StringComparer.OrdinalIgnoreCase)
    {
        "fd", "avanti", "rt", "destra", "dx", "lt", "sinistra", "sx", "penup", "pennaalta",
        "pendown", "pennabassa", "setpencolor", "colore", "showpos", "sp", "mostraposizione",
        "mostrap", "mp", "hidepos", "hp", "nascondiposizione", "nascondip", "np", "setpos",
        "posiziona", "pos", "sposta", "muovi", "setheading", "sh", "orienta", "home", "casa",
        "origine", "clearscreen", "cs", "pulisci", "level", "livello", "liv", "lev"
    };

    private static readonly HashSet<string> KeywordsGenerali = new(StringComparer.OrdinalIgnoreCase)
    {
        "print", "stampa", "calcola", "make", "sia", "aggiorna", "quindi", "dato", "data", "date", "dati"
    };

    private static readonly HashSet<string> KeywordsProcedure = new(StringComparer.OrdinalIgnoreCase)
    {
        "to", "def", "end", "fine"
    };

    private static readonly HashSet<string> KeywordsCostrutti = new(StringComparer.OrdinalIgnoreCase)
    {
        "if", "se", "else", "altrimenti", "while", "finche", "repeat", "ripeti", "output", "restituisci", "return"
    };

    private static readonly HashSet<string> KeywordsAritmetici = new(StringComparer.OrdinalIgnoreCase)
    {
        "sum", "somma", "addizione", "difference", "differenza", "sottrazione", "product", "prodotto", "moltiplicazione",
        "quotient", "divisione", "quoziente", "remainder", "modulo", "resto", "minus", "negazione", "meno",
        "factorial", "fattoriale", "power", "potenza", "log", "logaritmo", "logn", "sqrt", "radice", "sqrtn", "radicen",
        "random", "casuale", "abs", "vassoluto", "round", "arrotonda", "int", "intero", "ceiling", "superiore", "half", "meta", "twice", "doppio", "square", "quadrato", "cube", "cubo",
        "sin", "seno", "cos", "coseno", "tan", "tangente", "asin", "arcseno", "acos", "arccoseno", "atan", "arctangente", "exp",
        "min", "minimo", "max", "massimo", "point", "punto", "getx", "coordx", "gety", "coordy", "getcoord", "coord", "remove", "delete", "elimina", "clearall", "csggb", "pulisciggb", "segment", "segmento", "getlength", "seglen", "seglun", "divide", "multiplo", "divides", "multiple"
    };

    private static readonly HashSet<string> KeywordsListe = new(StringComparer.OrdinalIgnoreCase)
    {
        "first", "primo", "testa", "last", "ultimo", "coda", "butfirst", "tail", "senzaprimo", "butlast", "senzaultimo",
        "count", "lunghezza", "conta", "item", "elemento", "list", "lista", "sentence", "concatena", "empty", "vuota",
        "cut", "taglia", "member", "appartiene", "remove", "rimuovi", "fput", "aggiungitesta", "lput", "aggiungicoda",
        "pick", "scegli", "order", "ordina", "reverse", "inverti", "skip", "salta", "take", "prendi"
    };

    private IContainer components = null!;

    public MainForm()
    {
        // Imposta l'icona
        if (File.Exists("icona.ico"))
        {
            // The relative path is resolved against the process working directory, so the icon
            // loads only when the program is started from the folder holding the file.
            Icon = new Icon("icona.ico");
        }

        // A 1600 by 1200 world; RenderTurtle later scales its SVG down to fit the browser pane.
        _turtleWorld = new TurtleWorld(1600, 1200);
        _turtleWorld.OnLevelCompleted += msg =>
        {
            AppendColoredOutput($"{Environment.NewLine}*** {msg} ***{Environment.NewLine}", Color.SpringGreen);
            MessageBox.Show(msg, "Livello Completato!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        };

        // The context is complete only after its procedure store and output writer are set on the
        // next lines, and both must be in place before the engine is built from it and the saved
        // procedures run.
        _context = new LogoSharp.Core.Runtime.ExecutionContext(_turtleWorld, null, null);
        _context.ProcedureStorage = new ProcedureStorage();
        _context.OutputWriter = text => _outputBuffer.AppendLine(text);
        _engine = new LogoEngine(_context);

        // Carica le procedure salvate
        var savedProcedures = ProcedureStorage.LoadProcedureTexts();
        // Replays each stored procedure text through the engine so those procedures are defined at
        // startup; results are not inspected, and any text they print stays in the buffer until
        // the first run clears it.
        foreach (var procTxt in savedProcedures)
        {
            _engine.Execute(procTxt);
        }

        // The controls are built only after the engine is ready, since BuildUI starts WebView2
        // setup that renders the world when it completes.
        BuildUI();
    }

    private void BuildUI()
    {
        Text = "Logo# Turtle";
        Size = new Size(1280, 768);
        StartPosition = FormStartPosition.CenterScreen;

        _mainContainer = new SplitContainer
        {
            Dock = DockStyle.Fill,
            Orientation = Orientation.Vertical
        };
        _mainContainer.Panel2.BackColor = Color.Black;

        // Colonna Sinistra: TableLayoutPanel
        var leftPanel = new TableLayoutPanel
        {
            Dock = DockStyle.Fill,
            RowCount = 6,
            ColumnCount = 1,
            Padding = new Padding(5)
        };
        // The two percent rows share what the four fixed rows (130 pixels in total) leave, seventy
        // to thirty between the editor and the console.
        leftPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F)); // Codice Label
        leftPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));  // txtCode
        leftPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F)); // btnRun
        leftPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F)); // btnRecover
        leftPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F)); // Output Label
        leftPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));  // txtOutput

        var lblCode = CreateHeaderLabel("Codice Logo#");

        _txtCode = new RichTextBox
        {
            Dock = DockStyle.Fill,
            BackColor = Color.Black,
            ForeColor = Color.White,
            Font = new Font("Consolas", 11, FontStyle.Bold),
            AcceptsTab = true,
            BorderStyle = BorderStyle.FixedSingle,
            DetectUrls = false
        };
        // Every edit, including text set by RecoverLastCode, schedules a full recolouring of the
        // editor.
        _txtCode.TextChanged += TxtCode_TextChanged;

        var btnRun = new Button
        {
            Text = "ESEGUI",
            Dock = DockStyle.Fill,
            BackColor = Color.ForestGreen,
            ForeColor = Color.White,
            FlatStyle = FlatStyle.Flat,
            Font = new Font("Segoe UI", 10, FontStyle.Bold),
            Margin = new Padding(0, 3, 0, 3)
        };
        btnRun.FlatAppearance.BorderSize = 0;
        btnRun.Click += (s, e) => ExecuteCode();

        var btnRecover = new Button
        {
            Text = "RECUPERA",
            Dock = DockStyle.Fill,
            BackColor = Color.DarkSlateGray,
            ForeColor = Color.White,
            FlatStyle = FlatStyle.Flat,
            Font = new Font("Segoe UI", 10, FontStyle.Bold),
            Margin = new Padding(0, 3, 0, 3)
        };
        btnRecover.FlatAppearance.BorderSize = 0;
        btnRecover.Click += (s, e) => RecoverLastCode();

        var lblOutput = CreateHeaderLabel("Output Console");

        _txtOutput = new RichTextBox
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            BackColor = Color.Black,
            ForeColor = Color.Gold,
            Font = new Font("Consolas", 10, FontStyle.Bold),
            BorderStyle = BorderStyle.FixedSingle
        };

        leftPanel.Controls.Add(lblCode, 0, 0);
        leftPanel.Controls.Add(_txtCode, 0, 1);
        leftPanel.Controls.Add(btnRun, 0, 2);
        leftPanel.Controls.Add(btnRecover, 0, 3);
        leftPanel.Controls.Add(lblOutput, 0, 4);
        leftPanel.Controls.Add(_txtOutput, 0, 5);

        // Colonna Destra: TableLayoutPanel
        var rightPanel = new TableLayoutPanel
        {
            Dock = DockStyle.Fill,
            RowCount = 2,
            ColumnCount = 1,
            Padding = new Padding(5)
        };
        rightPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F)); // Turtle Label
        rightPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F)); // WebView2

        var lblTurtle = CreateHeaderLabel("Turtle");

        _webView = new WebView2
        {
            Dock = DockStyle.Fill,
            BackColor = Color.Black
        };

        // Not awaited: the method returns at its first await, so layout continues and the turtle
        // is drawn later when the browser is ready.
        InitWebView();

        rightPanel.Controls.Add(lblTurtle, 0, 0);
        rightPanel.Controls.Add(_webView, 0, 1);

        _mainContainer.Panel1.Controls.Add(leftPanel);
        _mainContainer.Panel2.Controls.Add(rightPanel);

        Controls.Add(_mainContainer);

        // Resets the split on load and on every resize, so a divider dragged by hand moves back
        // whenever the window size changes.
        Load += (s, e) => AdjustSplitterDistance();
        Resize += (s, e) => AdjustSplitterDistance();

        // Scorciatoia da tastiera F5
        KeyPreview = true;
        // KeyPreview lets the form see F5 even while the editor has focus; marking it handled
        // stops the key from going on to the focused control.
        KeyDown += (s, e) =>
        {
            if (e.KeyCode == Keys.F5)
            {
                ExecuteCode();
                e.Handled = true;
            }
        };
    }

    private static Label CreateHeaderLabel(string text)
    {
        return new Label
        {
            Text = text,
            Dock = DockStyle.Fill,
            BackColor = Color.Black,
            ForeColor = Color.White,
            Font = new Font("Segoe UI", 9, FontStyle.Bold),
            TextAlign = ContentAlignment.MiddleLeft,
            Padding = new Padding(2, 0, 0, 0)
        };
    }

    /// <summary>
    /// Gives the left column a quarter of the width, for example 320 pixels of a 1280-pixel
    /// container; a zero width is skipped.
    /// </summary>
    private void AdjustSplitterDistance()
    {
        if (_mainContainer.Width > 0)
        {
            _mainContainer.SplitterDistance = _mainContainer.Width / 4;
        }
    }

    /// <summary>
    /// Async void, so any failure in creating the environment or the core is caught here and shown
    /// in a message box rather than reaching the caller.
    /// </summary>
    private async void InitWebView()
    {
        try
        {
            // Inizializzazione del WebView2 garantendo una cartella valida nel path utente per evitare problemi di accesso in alcune versioni di Windows
            string userDataFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "LogoSharpTurtle",
                "WebView2Data"
            );

            // Passing the user data folder explicitly keeps browser data under the user's local
            // application data folder.
            var env = await Microsoft.Web.WebView2.Core.CoreWebView2Environment.CreateAsync(null, userDataFolder);
            await _webView!.EnsureCoreWebView2Async(env);
            _webView.DefaultBackgroundColor = Color.Black;
            // Draws whatever the world holds by now, covering runs made before the browser was
            // ready, which RenderTurtle skipped.
            RenderTurtle();
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Errore nell'inizializzazione di WebView2: {ex.Message}", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Recolouring is deferred with BeginInvoke so it runs after the current change finishes; the
    /// caret and selection are saved first and restored at the end so typing continues where it
    /// was.
    /// </summary>
    private void TxtCode_TextChanged(object? sender, EventArgs e)
    {
        if (_isHighlighting) return;
        _isHighlighting = true;

        int selectionStart = _txtCode.SelectionStart;
        int selectionLength = _txtCode.SelectionLength;

        _txtCode.BeginInvoke(new Action(() =>
        {
            try
            {
                // Paints everything white first so tokens that stopped being keywords lose their
                // old colour.
                _txtCode.SelectAll();
                _txtCode.SelectionColor = Color.White;

                string content = _txtCode.Text;
                if (!string.IsNullOrEmpty(content))
                {
                    // Splits the text into single brackets or parentheses, whitespace runs, and
                    // runs of any other characters; for example "repeat 4 [fd 50]" yields repeat,
                    // 4, [, fd, 50 and ], with the whitespace runs skipped below.
                    var matches = System.Text.RegularExpressions.Regex.Matches(content, @"(\(|\)|\[|\]|\s+|[^\s\(\)\[\]]+)");
                    foreach (System.Text.RegularExpressions.Match match in matches)
                    {
                        string token = match.Value;
                        if (string.IsNullOrWhiteSpace(token)) continue;

                        Color tokenColor = GetTokenColor(token);
                        if (tokenColor != Color.White)
                        {
                            _txtCode.Select(match.Index, match.Length);
                            _txtCode.SelectionColor = tokenColor;
                        }
                    }
                }
            }
            finally
            {
                // Restoring the selection and then setting white makes the next characters typed
                // start white rather than inheriting a token's colour.
                _txtCode.Select(selectionStart, selectionLength);
                _txtCode.SelectionColor = Color.White;
                _isHighlighting = false;
            }
        }));
    }

    /// <summary>
    /// Returns the colour for one token, white when none applies; because "remove" appears in both
    /// the arithmetic and the list sets and the arithmetic set is checked first, it shows green.
    /// </summary>
    private Color GetTokenColor(string token)
    {
        string lower = token.ToLower();
        if (KeywordsGenerali.Contains(lower)) return Color.DodgerBlue;
        if (KeywordsTurtle.Contains(lower)) return Color.Gray;
        if (KeywordsCostrutti.Contains(lower)) return Color.Magenta;
        if (KeywordsAritmetici.Contains(lower)) return Color.LimeGreen;
        if (KeywordsProcedure.Contains(lower)) return Color.DarkRed;
        if (KeywordsListe.Contains(lower)) return Color.Yellow;

        // Procedure in memoria
        var definedProcs = ProcedureStorage.GetProcedureNames();
        if (definedProcs.Contains(lower)) return Color.DarkCyan;

        // Se inizia con ":" è una variabile interrogata
        if (token.StartsWith(":") || token.StartsWith("\"")) return Color.Cyan;

        return Color.White;
    }

    /// <summary>
    /// Runs the whole editor text as one program; the editor is cleared and the text kept in
    /// history before execution, so a failing program can be brought back with the recover button.
    /// </summary>
    private void ExecuteCode()
    {
        string code = _txtCode.Text;
        if (string.IsNullOrWhiteSpace(code)) return;

        // Salva in history
        _executedCodesHistory.Add(code);
        _txtCode.Clear();

        // Pulizia del buffer di output
        _outputBuffer.Clear();

        // The console is emptied only for programs that are exactly cs or pulisci after trimming,
        // or begin with one followed by a space; this comparison is case-sensitive, so "CS" or
        // "cs" followed by a newline keep the old console text.
        if (code.Trim() == "cs" || code.Trim() == "pulisci" || code.Trim().StartsWith("cs ") || code.Trim().StartsWith("pulisci "))
        {
            _txtOutput.Clear();
        }

        try
        {
            // Printed output is preferred: when the buffer holds anything, the result's TextOutput
            // is not shown.
            var result = _engine.Execute(code);
            if (!result.Success)
            {
                AppendColoredOutput($"[Errore]: {result.ErrorMessage}{Environment.NewLine}", Color.Red);
            }
            else
            {
                // Mostra l'output testuale generato (stampa)
                if (_outputBuffer.Length > 0)
                {
                    AppendColoredOutput(_outputBuffer.ToString(), Color.Gold);
                }
                else if (!string.IsNullOrEmpty(result.TextOutput))
                {
                    AppendColoredOutput(result.TextOutput + Environment.NewLine, Color.Gold);
                }
            }

            // Reached after both success and a reported error, so partial drawing from a failed
            // program is still shown; a thrown exception skips it.
            RenderTurtle();
        }
        catch (Exception ex)
        {
            AppendColoredOutput($"[Eccezione]: {ex.Message}{Environment.NewLine}", Color.Red);
        }
        finally
        {
            _txtCode.Focus();
        }
    }

    /// <summary>
    /// Pops rather than peeks, so repeated presses step back through older programs, replacing
    /// whatever is currently in the editor.
    /// </summary>
    private void RecoverLastCode()
    {
        if (_executedCodesHistory.Count == 0) return;

        int lastIdx = _executedCodesHistory.Count - 1;
        string code = _executedCodesHistory[lastIdx];
        _executedCodesHistory.RemoveAt(lastIdx);

        _txtCode.Text = code;
        _txtCode.SelectionStart = _txtCode.Text.Length;
        _txtCode.Focus();
    }

    /// <summary>
    /// Moving the caret to the end with an empty selection makes the colour apply only to the
    /// appended text, and resetting to the fore colour keeps later default text gold.
    /// </summary>
    private void AppendColoredOutput(string text, Color color)
    {
        _txtOutput.SelectionStart = _txtOutput.TextLength;
        _txtOutput.SelectionLength = 0;
        _txtOutput.SelectionColor = color;
        _txtOutput.AppendText(text);
        _txtOutput.SelectionColor = _txtOutput.ForeColor; // Ripristina colore gold originale
        _txtOutput.ScrollToCaret();
    }

    private void RenderTurtle()
    {
        // Does nothing until InitWebView has created the core, which then calls this itself.
        if (_webView?.CoreWebView2 == null) return;

        string svg = _turtleWorld.GetSvg(null);
        // Doubled braces are literal braces in the interpolated string; the flex layout centres
        // the SVG and the max sizes shrink it to the pane while keeping its proportions.
        string html = $@"
    <!DOCTYPE html>
    <html>
    <head>
        <style>
            html, body {{
                margin: 0;
                padding: 0;
                width: 100%;
                height: 100%;
                background-color: black;
                overflow: hidden;
                display: flex;
                justify-content: center;
                align-items: center;
            }}
            svg {{
                max-width: 100%;
                max-height: 100%;
            }}
        </style>
    </head>
    <body>
        {svg}
    </body>
    </html>";

        // Each call replaces the whole page, so the display always shows the world's current SVG.
        _webView.CoreWebView2.NavigateToString(html);
    }

    /// <summary>
    /// Disposes the components container when disposing explicitly, then lets the base form release
    /// its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(800, 450);
        Text = "MainForm";
    }
}
