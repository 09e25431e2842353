/*
 * Provides a window with a Logo# editor, an output console and a WebView2 that shows a GeoGebra
 * page. The constructor wraps the web view in a GeoGebraWorld and gives it to the ExecutionContext
 * as its graphics target. It also points the context's OutputWriter at a shared StringBuilder,
 * then replays the stored procedure texts through the engine before building the UI. ExecuteCode
 * runs the editor text on a worker thread and afterwards moves the buffered output, or the error,
 * into the console. Every edit schedules a coloring pass that asks GetTokenColor about each token.
 * The history list feeds both RECUPERA and SALVA.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using LogoSharp.GeoGebra.Graphics;
using LogoSharp.Core.Runtime;
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ExecutionContext = LogoSharp.Core.Runtime.ExecutionContext;
using LogoSharp.Core;


namespace LogoSharp.GeoGebra.Forms
{
    public class MainForm : Form
    {
        /// <summary>
        /// Shared with the engine. Its OutputWriter is the only path by which printed text reaches
        /// _outputBuffer.
        /// </summary>
        private readonly ExecutionContext _context;
        private readonly LogoEngine _engine;
        private SplitContainer _mainContainer;
        private WebView2 _webView;
        private RichTextBox _txtCode;
        private RichTextBox _txtOutput;
        /// <summary>
        /// Created with both the web view and this form, and marked ready only after the page's
        /// GeoGebra applet exposes evalCommand.
        /// </summary>
        private GeoGebraWorld _geoGebraWorld;
        /// <summary>
        /// Set before a coloring pass is queued and cleared in that pass's finally block, so edits
        /// made in between, and any TextChanged raised by the pass itself, do not queue another
        /// pass.
        /// </summary>
        private bool _isHighlighting;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Cleared at the start of each ExecuteCode. It is appended to from the engine's thread and
        /// read on the UI thread once the run has finished.
        /// </summary>
        private readonly StringBuilder _outputBuffer = new StringBuilder();

        // Parole chiave ordinate per categorie logiche
        private static readonly HashSet<string> KeywordsGenerali = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "print", "stampa", "calcola", "make", "sia", "aggiorna", "quindi", "dato", "data", "date", "dati" };
        /// <summary>
        /// All keyword sets compare without case, so "REPEAT" and "repeat" match alike.
        /// </summary>
        private static readonly HashSet<string> KeywordsProcedure = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "to", "def", "end", "fine" };
        private static readonly HashSet<string> KeywordsCostrutti = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "if", "se", "else", "altrimenti", "while", "finche", "repeat", "ripeti", "output", "restituisci", "return" };
        /// <summary>
        /// This set is checked before the list set in GetTokenColor, so "remove", which appears in
        /// both, is colored lime green, never yellow.
        /// </summary>
        private static readonly HashSet<string> KeywordsAritmetici = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            // Matematiche in inglese e italiano
            "sum", "somma", "addizione", "difference", "differenza", "sottrazione",
            "product", "prodotto", "moltiplicazione", "quotient", "divisione",
            "remainder", "modulo", "resto", "minus", "negazione", "meno",
            "factorial", "fattoriale", "power", "potenza", "log", "logaritmo",
            "logn", "sqrt", "radice", "sqrtn", "random", "casuale",
            "abs", "vassoluto", "round", "arrotonda", "int", "intero",
            "ceiling", "half", "meta", "twice", "doppio",
            "square", "quadrato", "cube", "cubo",
            "sin", "seno", "cos", "coseno", "tan", "tangente",
            "asin", "arcseno", "acos", "arccoseno", "atan", "arctangente",
            "exp", "min", "minimo", "max", "massimo",

            // Istruzioni Grafiche GeoGebra e Alias di Comodità
            "point", "punto", "getx", "coordx", "gety", "coordy", "getcoord", "coord",
            "remove", "delete", "elimina", "clearall", "csggb", "pulisciggb",
            "segment", "segmento", "getlength", "seglen", "seglun",
            "line", "retta", "circle", "circonferenza", "circ",
            "intersect", "intersezione", "intersez", "midpoint", "puntomedio", "ptmed",
            "perpendicular", "perpendicolare", "perp", "parallel", "parallela", "para",
            "polygon", "poligono", "anglebisector", "bisettrice",
            "linebisector", "bisettricerette", "distance", "distanza",
            "area", "slope", "pendenza", "coeffang", "angle", "angolo",
            "divide", "multiplo", "divides", "multiple"
        };
        /// <summary>
        /// Checked fifth in GetTokenColor. Words also found in an earlier set take that set's color
        /// instead.
        /// </summary>
        private static readonly HashSet<string> KeywordsListe = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "first", "primo", "testa",
            "last", "ultimo", "coda",
            "butfirst", "tail", "senzaprimo",
            "butlast", "senzaultimo",
            "count", "lunghezza", "conta",
            "item", "elemento",
            "list", "lista", "sentence", "concatena",
            "empty", "vuota",
            "cut", "taglia",
            "member", "appartiene",
            "remove", "rimuovi",
            "fput", "aggiungitesta",
            "lput", "aggiungicoda",
            "pick", "scegli", "order", "ordina",
            "reverse", "inverti", "skip", "salta", "take", "prendi"
        };

        /// <summary>
        /// Each non-blank text that is run is appended in order. RecoverLastCode pops from the end,
        /// and SaveCodeToFile writes the whole list.
        /// </summary>
        private readonly List<string> _executedCodesHistory = new List<string>();

        public MainForm()
        {
            // The relative name resolves against the current working directory, not the
            // executable's folder as geogebra.html does.
            if (File.Exists("icona.ico"))
            {
                this.Icon = new Icon("icona.ico");
            }
            _webView = new WebView2
            {
                Dock = DockStyle.Fill,
                BackColor = Color.Black
            };

            // Built before the context because the context takes the world as its graphics target.
            _geoGebraWorld = new GeoGebraWorld(_webView, this);

            _context = new ExecutionContext(_geoGebraWorld, null, null)
            {
                ProcedureStorage = new ProcedureStorage()
            };
            // Each call adds one line. During ExecuteCode this runs on a thread-pool thread, not
            // the UI thread.
            _context.OutputWriter = text =>
            {
                _outputBuffer.AppendLine(text);
            };
            // The engine shares _context, so procedures it defines land in the ProcedureStorage
            // set above.
            _engine = new LogoEngine(_context);



            // Carica le procedure salvate su disco all'avvio
            foreach (var proc in ProcedureStorage.LoadProcedureTexts())
            {
                // Runs synchronously before the UI exists and ignores the result. Any printed text
                // stays in _outputBuffer, which ExecuteCode clears before its first run, so it is
                // never shown.
                _engine.Execute(proc);
            }

            // The UI is built after the engine so that editor coloring can already see the
            // procedures loaded above.
            BuildUI();
        }

        private void BuildUI()
        {
            this.Text = "Logo# Cartesio";
            this.Size = new Size(1400, 800);
            this.StartPosition = FormStartPosition.CenterScreen;

            // Vertical orientation places Panel1, the editor side, to the left of Panel2, the
            // GeoGebra side.
            _mainContainer = new SplitContainer
            {
                Dock = DockStyle.Fill,
                Orientation = Orientation.Vertical
            };
            _mainContainer.Panel2.BackColor = Color.Black;

            // --- PANNELLO SINISTRO: Codice + Bottoni + Output ---
            TableLayoutPanel pnlLeft = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                RowCount = 5,
                ColumnCount = 1,
                Padding = new Padding(5),
            };
            // The three fixed rows take 25 + 80 + 25 = 130 px. Whatever height is left is split
            // 70/30 between the editor and the console.
            pnlLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 25)); // Label
            pnlLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 70));  // Editor
            // 80 px matches the two 40 px rows of pnlButtons.
            pnlLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 80));  // Pannello Bottoni (2 righe * 40px)
            pnlLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 25)); // Label Output
            pnlLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 30));  // Console Output

            Label lblCode = CreateHeaderLabel("Codice Logo#");

            // RichTextBox per Codice (Editor)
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
            // Every change, including Clear and programmatic assignments to Text, triggers a
            // coloring pass.
            _txtCode.TextChanged += TxtCode_TextChanged;

            // TableLayoutPanel dei Bottoni (2 colonne, 2 righe)
            TableLayoutPanel pnlButtons = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                RowCount = 2,
                ColumnCount = 2,
                Margin = new Padding(0)
            };
            // Two equal columns give each button half the width.
            pnlButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            pnlButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            pnlButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 40)); // Prima riga bottoni
            pnlButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 40)); // Seconda riga bottoni

            // Prima riga: ESEGUI, RECUPERA
            Button btnExecute = new Button
            {
                Text = "ESEGUI",
                Dock = DockStyle.Fill,
                BackColor = Color.ForestGreen,
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                Margin = new Padding(0, 3, 3, 3)
            };
            btnExecute.FlatAppearance.BorderSize = 0;
            // Does the same thing as the F5 shortcut wired below.
            btnExecute.Click += (s, e) => ExecuteCode();

            Button btnRecover = new Button
            {
                Text = "RECUPERA",
                Dock = DockStyle.Fill,
                BackColor = Color.DarkSlateGray,
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                Margin = new Padding(3, 3, 0, 3)
            };
            btnRecover.FlatAppearance.BorderSize = 0;
            btnRecover.Click += (s, e) => RecoverLastCode();

            // Seconda riga: SALVA, APRI
            Button btnSave = new Button
            {
                Text = "SALVA",
                Dock = DockStyle.Fill,
                BackColor = Color.Firebrick,
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                Margin = new Padding(0, 3, 3, 3)
            };
            btnSave.FlatAppearance.BorderSize = 0;
            btnSave.Click += (s, e) => SaveCodeToFile();

            Button btnOpen = new Button
            {
                Text = "APRI",
                Dock = DockStyle.Fill,
                BackColor = Color.DarkOrange,
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("Segoe UI", 10, FontStyle.Bold),
                Margin = new Padding(3, 3, 0, 3)
            };
            btnOpen.FlatAppearance.BorderSize = 0;
            btnOpen.Click += (s, e) => OpenCodeFromFile();

            // Grid layout: ESEGUI and RECUPERA sit on the top row, SALVA and APRI on the bottom
            // row.
            pnlButtons.Controls.Add(btnExecute, 0, 0);
            pnlButtons.Controls.Add(btnRecover, 1, 0);
            pnlButtons.Controls.Add(btnSave, 0, 1);
            pnlButtons.Controls.Add(btnOpen, 1, 1);

            Label lblOut = CreateHeaderLabel("Output Console");

            // RichTextBox per Output (Console)
            _txtOutput = new RichTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                BackColor = Color.Black,
                ForeColor = Color.Gold,
                Font = new Font("Consolas", 10, FontStyle.Bold),
                BorderStyle = BorderStyle.FixedSingle
            };

            pnlLeft.Controls.Add(lblCode, 0, 0);
            pnlLeft.Controls.Add(_txtCode, 0, 1);
            pnlLeft.Controls.Add(pnlButtons, 0, 2);
            pnlLeft.Controls.Add(lblOut, 0, 3);
            pnlLeft.Controls.Add(_txtOutput, 0, 4);

            // --- PANNELLO DESTRO: GeoGebra ---
            TableLayoutPanel pnlRight = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                RowCount = 2,
                ColumnCount = 1,
                Padding = new Padding(5)
            };
            pnlRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
            pnlRight.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            Label lblGeo = CreateHeaderLabel("Vista GeoGebra");

            // This is async void, so it returns at its first await and layout continues. The web
            // view is placed in the panel before WebView2 has finished starting.
            InitGeoGebraWebView();

            pnlRight.Controls.Add(lblGeo, 0, 0);
            pnlRight.Controls.Add(_webView, 0, 1);

            _mainContainer.Panel1.Controls.Add(pnlLeft);
            _mainContainer.Panel2.Controls.Add(pnlRight);

            this.Controls.Add(_mainContainer);

            // Applica la distribuzione 33% / 67% al caricamento e al ridimensionamento della finestra
            this.Load += (s, e) => AdjustSplitterDistance();
            // Runs on every resize, so a splitter the user has dragged snaps back to one third the
            // next time the window is resized.
            this.Resize += (s, e) => AdjustSplitterDistance();

            // Scorciatoia F5 per eseguire il codice
            this.KeyPreview = true;
            // KeyPreview lets the form see F5 before the focused control does. Setting Handled
            // keeps the key from reaching that control.
            this.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F5)
                {
                    ExecuteCode();
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// Shared style for the three header rows: a black background with white bold text.
        /// </summary>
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

        private void AdjustSplitterDistance()
        {
            // Skips the assignment when the container currently has no width.
            if (_mainContainer.Width > 0)
            {
                // Integer division, so a width of 1400 gives a left panel of 466 px.
                _mainContainer.SplitterDistance = _mainContainer.Width / 3;
            }
        }

        private async void InitGeoGebraWebView()
        {
            try
            {
                // WebView2 keeps its profile data in this per-user folder.
                string userDataFolder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "LogoSharpGeoGebra", "WebView2Data"
                );

                // A null browser folder makes WebView2 use the installed runtime.
                var env = await CoreWebView2Environment.CreateAsync(null, userDataFolder);
                // CoreWebView2 cannot be used until this completes, so navigation and event wiring
                // come after it.
                await _webView.EnsureCoreWebView2Async(env);

                string htmlPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "geogebra.html");
                // When the page is missing, an error is shown and GeoGebraWorld is never marked
                // ready.
                if (!File.Exists(htmlPath))
                {
                    MessageBox.Show("File geogebra.html non trovato nella cartella dell'applicazione!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                _webView.CoreWebView2.Navigate(new Uri(htmlPath).AbsoluteUri);

                // Navigate only starts the load, and this event is raised later on the UI thread,
                // so subscribing just after still catches the first load. The event can fire again
                // if the view navigates again.
                _webView.CoreWebView2.DOMContentLoaded += async (_, __) =>
                {
                    await WaitForGeoGebraReady();
                    _geoGebraWorld.SetReady();
                };
            }
            catch (System.Exception ex)
            {
                // Covers only failures up to this point. Exceptions inside the DOMContentLoaded
                // handler are raised later and are not caught here.
                MessageBox.Show("Errore nell'inizializzazione di WebView2: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Polls every 100 ms with no time limit. ExecuteScriptAsync does not await a Promise, so
        /// the check is a plain value and this task completes only once ggbApplet.evalCommand exists.
        /// </summary>
        private async Task WaitForGeoGebraReady()
        {
            // The double negation turns the check into a strict boolean whether or not the applet
            // and its method exist.
            string checkScript = "!!(window.ggbApplet && ggbApplet.evalCommand)";
            // ExecuteScriptAsync returns its result encoded as JSON, so a boolean true arrives as
            // the four-character string "true".
            while (await _webView.ExecuteScriptAsync(checkScript) != "true")
            {
                await Task.Delay(100);
            }
        }

        private void TxtCode_TextChanged(object sender, EventArgs e)
        {
            if (_isHighlighting) return;
            _isHighlighting = true;

            // Caret and selection are captured now because the pass below moves the selection
            // around and must put it back.
            int selectionStart = _txtCode.SelectionStart;
            int selectionLength = _txtCode.SelectionLength;

            // BeginInvoke defers the pass until the current TextChanged has returned, so the edit
            // that caused it is already complete.
            _txtCode.BeginInvoke(new Action(() =>
            {
                try
                {
                    // Inizializzazione pulita: Forziamo il colore bianco di TUTTO il testo esistente
                    _txtCode.SelectAll();
                    // Everything is reset to white first, so a word that stops being a keyword
                    // after an edit loses its old color.
                    _txtCode.SelectionColor = Color.White;

                    string text = _txtCode.Text;
                    // Returning here still runs the finally block, which restores the selection
                    // and clears the guard.
                    if (string.IsNullOrEmpty(text)) return;

                    // Tokenizzazione conservando gli spazi originali
                    var tokenRegex = new Regex(@"(\(|\)|\[|\]|\s+|[^\s\(\)\[\]]+)");
                    // Tokens are single brackets or parentheses, runs of whitespace, or runs of
                    // any other characters. For example, "repeat 4 [fd 10]" splits into repeat,
                    // space, 4, space, [, fd, space, 10 and ].
                    foreach (Match match in tokenRegex.Matches(text))
                    {
                        string t = match.Value;
                        // Whitespace runs stay white, so only the other tokens are looked up.
                        if (string.IsNullOrWhiteSpace(t))
                            continue; // Salta applicazione colore per gli spazi bianchi

                        Color c = GetTokenColor(t);
                        // Text is already white, so only tokens with another color need a
                        // selection change.
                        if (c != Color.White)
                        {
                            _txtCode.Select(match.Index, match.Length);
                            _txtCode.SelectionColor = c;
                        }
                    }
                }
                finally
                {
                    // Ripristina la selezione originale e lascia il colore successivo a bianco
                    _txtCode.Select(selectionStart, selectionLength);
                    // Resets the typing color so newly typed text does not inherit the color of
                    // the last token colored.
                    _txtCode.SelectionColor = Color.White;
                    _isHighlighting = false;
                }
            }));
        }

        private Color GetTokenColor(string token)
        {
            // The checks run in order and the first match wins. A word listed in several
            // categories gets the color of the earliest one.
            string t = token.ToLower();

            // 1. Istruzioni Generali e Stampa
            if (KeywordsGenerali.Contains(t)) return Color.DodgerBlue; // Blu
            // 2. Costrutti di Controllo, Cicli e Condizionali
            if (KeywordsCostrutti.Contains(t)) return Color.Magenta; // Magenta
            // 3. Operazioni Aritmetiche, Matematiche e Grafiche (Inglese & Italiano)
            if (KeywordsAritmetici.Contains(t)) return Color.LimeGreen; // Verde Lime
            // 4. Gestione Procedure (Definizioni)
            if (KeywordsProcedure.Contains(t)) return Color.DarkRed; // Rosso scuro
            // 5. Gestione Liste Logo e Testuali
            if (KeywordsListe.Contains(t)) return Color.Yellow; // Gialla
            // 6. Procedure utente già definite nella sessione corrente
            if (ProcedureStorage.GetProcedureNames().Contains(t)) return Color.DarkCyan; // Ciano scuro
            // 7. Variabili (token che iniziano con :) e Stringhe (token tra virgolette " ... ")
            if (token.StartsWith(":") || token.StartsWith("\"")) return Color.Cyan; // Azzurro

            return Color.White;
        }

        private async void ExecuteCode()
        {
            // Blank or whitespace-only input returns before touching the history or the console.
            string code = _txtCode.Text;
            if (string.IsNullOrWhiteSpace(code)) return;

            // Salva il codice appena eseguito nello storico e svuota l'editor automaticamente
            _executedCodesHistory.Add(code);
            // The editor is emptied before the run, and the text is kept in history so RECUPERA
            // can bring it back. Clearing also triggers a coloring pass.
            _txtCode.Clear();

            // Output from the previous run is discarded here, so only this run's printed text is
            // shown.
            _outputBuffer.Clear();

            // Pulizia console se il comando inizia con 'pulisci' o 'cs'
            string trimmedCode = code.Trim();
            // Exact and case-sensitive on the trimmed text. "cs fd 10" clears the console, while
            // "csggb" and "CS" do not. The command is still passed to the engine afterwards.
            if (trimmedCode == "cs" || trimmedCode == "pulisci" ||
                trimmedCode.StartsWith("cs ") || trimmedCode.StartsWith("pulisci "))
            {
                _txtOutput.Clear();
            }

            try
            {
                // The editor stays disabled while the engine runs and is re-enabled in finally,
                // even when an error occurs.
                _txtCode.Enabled = false;
                // The engine runs on a thread-pool thread so the window keeps responding. The code
                // after the await resumes on the UI thread and updates the controls there.
                var result = await Task.Run(() =>
                {
                    return _engine.Execute(code);
                });

                // On failure, only the error is shown. Any text printed before the failure stays
                // in the buffer and is not displayed.
                if (!result.Success)
                {
                    AppendColoredOutput($"[Errore]: {result.ErrorMessage}{Environment.NewLine}", Color.Red);
                    return;
                }

                // Mostra l'output accumulato delle istruzioni 'print' / 'stampa'
                if (_outputBuffer.Length > 0)
                {
                    // Printed lines take precedence. TextOutput is shown only when nothing was
                    // printed during the run.
                    AppendColoredOutput(_outputBuffer.ToString(), Color.Gold);
                }
                else if (!string.IsNullOrEmpty(result.TextOutput))
                {
                    AppendColoredOutput(result.TextOutput + Environment.NewLine, Color.Gold);
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions thrown out of Execute itself, as opposed to failures it
                // reports through the result.
                AppendColoredOutput($"[Eccezione]: {ex.Message}{Environment.NewLine}", Color.Red);
            }
            finally
            {
                // Focus goes back to the editor after every run, whatever the outcome.
                _txtCode.Enabled = true;
                _txtCode.Focus();
            }
        }

        // Funzione per recuperare l'ultimo codice eseguito
        private void RecoverLastCode()
        {
            // With an empty history, nothing changes.
            if (_executedCodesHistory.Count == 0) return;
            int lastIndex = _executedCodesHistory.Count - 1;

            string lastCode = _executedCodesHistory[lastIndex];
            _executedCodesHistory.RemoveAt(lastIndex);

            _txtCode.Text = lastCode;
            // Places the caret at the end of the recovered text.
            _txtCode.SelectionStart = _txtCode.Text.Length;
            _txtCode.Focus();
        }

        // Funzione per salvare la sequenza completa del codice su file .txt
        private void SaveCodeToFile()
        {
            // Combina lo storico dei codici eseguiti con quello attualmente scritto nell'editor
            var allCodes = new List<string>(_executedCodesHistory);
            // Only the editor text is trimmed. History entries are saved exactly as they were run.
            string currentText = _txtCode.Text.Trim();
            if (!string.IsNullOrEmpty(currentText))
            {
                // Text still in the editor, including code just recovered, is saved after the
                // executed entries.
                allCodes.Add(currentText);
            }

            if (allCodes.Count == 0)
            {
                MessageBox.Show("Non c'è alcun codice da salvare.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Entries are joined with newlines in execution order, followed by any editor text.
            string joinedCode = string.Join(Environment.NewLine, allCodes);
            // The suggested file name encodes day, month, year, hour and minute, joined by
            // underscores.
            string defaultFileName = $"LogoSharp_GeoGebra_{DateTime.Now:dd_MM_yyyy_HH_mm}.txt";

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "File di testo (*.txt)|*.txt|Tutti i file (*.*)|*.*";
                sfd.DefaultExt = "txt";
                sfd.AddExtension = true;
                sfd.FileName = defaultFileName;
                sfd.Title = "Salva il codice Logo#";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Encoding.UTF8 writes a byte-order mark at the start of the file.
                        File.WriteAllText(sfd.FileName, joinedCode, Encoding.UTF8);
                        MessageBox.Show("Codice salvato con successo!", "Salvataggio completato", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Errore durante il salvataggio:" + Environment.NewLine + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        // Funzione per aprire un file .txt
        private void OpenCodeFromFile()
        {
            // Se l'editor contiene già del codice, chiediamo conferma prima di sostituirlo
            if (!string.IsNullOrWhiteSpace(_txtCode.Text))
            {
                // Confirmation is asked only when the editor holds non-whitespace text. Otherwise
                // the dialog opens at once.
                var result = MessageBox.Show(
                    "L'editor contiene già del codice. Vuoi sostituirlo con il contenuto del file?",
                    "Conferma Apertura",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                if (result != DialogResult.Yes) return;
            }

            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "File di testo (*.txt)|*.txt|Tutti i file (*.*)|*.*";
                ofd.DefaultExt = "txt";
                ofd.Title = "Apri file codice Logo#";

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string content = File.ReadAllText(ofd.FileName, Encoding.UTF8);
                        // The loaded text only replaces the editor. It is neither run nor added to
                        // the history.
                        _txtCode.Text = content;
                        _txtCode.SelectionStart = _txtCode.Text.Length;
                        _txtCode.Focus();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Errore durante la lettura:" + Environment.NewLine + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void AppendColoredOutput(string text, Color color)
        {
            // The caret is moved to the end so the text goes after all existing output and takes
            // the color set next.
            _txtOutput.SelectionStart = _txtOutput.TextLength;
            _txtOutput.SelectionLength = 0;
            _txtOutput.SelectionColor = color;
            _txtOutput.AppendText(text);
            // Resets the color so later text uses the console's gold default.
            _txtOutput.SelectionColor = _txtOutput.ForeColor;
            // Scrolls so the newest output is visible.
            _txtOutput.ScrollToCaret();
        }
        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "MainForm";
        }


        #endregion
    }
}
