/*
 * Drives a GeoGebra applet hosted in a WebView2 by building GeoGebra command text and JavaScript,
 * sending it through ExecAsync or ExecJsAsync, and turning the script results back into strings,
 * label arrays or numbers. ExecAsync and the calls built on it wait until SetReady has run. Script
 * calls made from other threads are marshalled onto the parent control's UI thread. Creation
 * methods convert their arguments with ConvertToGeoGebraArg, then either assign the requested name
 * or let the applet choose labels and return them. Measurement methods read coordinates or values;
 * some build a temporary object inside one in-page function, read its value and delete it.
 */
using LogoSharp.Core.Abstractions;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LogoSharp.GeoGebra.Graphics
{
    public class GeoGebraWorld : IGeoGebraWorld, IGraphicsWorld
    {
        /// <summary>
        /// The browser control hosting the applet; every script in this class goes through its
        /// ExecuteScriptAsync.
        /// </summary>
        private readonly WebView2 _webView;
        /// <summary>
        /// Used only to test InvokeRequired and to marshal script calls onto the thread that owns
        /// the UI, where WebView2 calls belong.
        /// </summary>
        private readonly Control _parentControl;
        /// <summary>
        /// Set once by SetReady and never cleared here; WaitUntilReadyAsync polls it.
        /// </summary>
        private bool _ready = false;
        public bool HasChanges { get; set; }
        public event Action? GeoGebraReady;

        public GeoGebraWorld(WebView2 webView, Control parentControl)
        {
            _webView = webView;
            _parentControl = parentControl;
        }

        /// <summary>
        /// The flag is set before the event is raised, so a GeoGebraReady handler that issues
        /// commands runs them at once instead of waiting on its own poll loop. Any pending
        /// WaitUntilReadyAsync loops are released on their next 50 ms tick.
        /// </summary>
        public void SetReady()
        {
            _ready = true;
            GeoGebraReady?.Invoke();
        }

        /// <summary>
        /// Polls every 50 ms. Only SetReady ends the wait, so a call made before the applet loads
        /// is held until then rather than failing.
        /// </summary>
        private async Task WaitUntilReadyAsync()
        {
            while (!_ready)
            {
                await Task.Delay(50);
            }
        }

        /// <summary>
        /// Waits for readiness, runs the script and normalizes the JSON-encoded text that WebView2
        /// returns into plain text or null.
        /// </summary>
        private async Task<string?> ExecInternalAsync(string js)
        {
            await WaitUntilReadyAsync();

            var result = await _webView.ExecuteScriptAsync(js);
            // WebView2 reports a null or undefined script value as the text null. All three empty
            // cases map to C# null, and the numeric getters then fall back to 0.0.
            if (string.IsNullOrWhiteSpace(result) || result == "null" || result == "undefined")
                return null;

            try
            {
                // A JSON string result is decoded to its plain text, e.g. the quoted, escaped form
                // of t1,a becomes t1,a. If the deserializer yields null, the raw text is kept.
                return JsonConvert.DeserializeObject<string>(result) ?? result;
            }
            catch
            {
                // Text that cannot be read as a JSON string falls back to the raw result with
                // surrounding double quotes stripped.
                return result.Trim('"');
            }
        }

        /// <summary>
        /// Entry point for scripts whose result is needed. From a non-UI thread, Invoke runs
        /// ExecInternalAsync on the UI thread and hands back the Task it started there, so the
        /// WebView2 call always begins on the control's thread.
        /// </summary>
        public Task<string?> ExecAsync(string js)
        {
            if (_parentControl.InvokeRequired)
            {
                return (Task<string?>)_parentControl.Invoke(() => ExecInternalAsync(js));
            }

            return ExecInternalAsync(js);
        }

        public Task ExecCmdAsync(string cmd)
        {
            // Escapa automaticamente la stringa per JS (gestisce virgolette ed escape chars)
            string js = $"ggbApplet.evalCommand({JsonConvert.SerializeObject(cmd)});";
            // Goes through ExecAsync, so the command also waits for readiness and runs on the UI
            // thread; the returned Task drops the script's result.
            return ExecAsync(js);
        }

        /// <summary>
        /// Runs a command through evalCommandGetLabels and returns the labels of the objects it
        /// created. The result is never null: empty or missing text gives an empty array.
        /// </summary>
        public async Task<string[]?> ExecGetLabelsAsync(string cmd)
        {
            await WaitUntilReadyAsync();

            string js = $"ggbApplet.evalCommandGetLabels({JsonConvert.SerializeObject(cmd)});";
            string? result = await ExecAsync(js);

            if (string.IsNullOrWhiteSpace(result))
                return Array.Empty<string>();

            result = result.Trim();

            // The applet gives the new labels as one comma-separated string, such as "t1,a,b,c";
            // each becomes one entry of the array. A JSON array deserializes as it is.
            if (!result.StartsWith("["))
            {
                // Each piece is trimmed, e.g. "A, B" gives ["A","B"]; a single label gives a
                // one-element array.
                return result.Split(',').Select(label => label.Trim()).ToArray();
            }

            // Text starting with "[" is parsed as a JSON string array; a JSON null falls back to
            // an empty array.
            return JsonConvert.DeserializeObject<string[]>(result) ?? Array.Empty<string>();
        }


        /// <summary>
        /// For scripts whose value is not needed. Unlike ExecAsync, it neither waits for SetReady
        /// nor decodes the result. Off the UI thread, Invoke returns the Task created there.
        /// </summary>
        public Task ExecJsAsync(string js)
        {
            if (_parentControl.InvokeRequired)
            {
                return (Task)_parentControl.Invoke(() => _webView.ExecuteScriptAsync(js));
            }
            return _webView.ExecuteScriptAsync(js);
        }

        /// <summary>
        /// Coordinates keep at most three decimals with a dot separator, e.g. name P, x = 3.14159,
        /// y = 2 gives P=(3.142,2). The command is sent through evalCommand, so no label is read
        /// back.
        /// </summary>
        public Task CreatePointAsync(string name, double x, double y)
        {
            // Formatta i double per l'inglese tecnico (punto decimale)
            string cmd = $"{name}=({x.ToString("0.###", CultureInfo.InvariantCulture)},{y.ToString("0.###", CultureInfo.InvariantCulture)})";
            return ExecCmdAsync(cmd);
        }

        /// <summary>
        /// The command is only the coordinate pair, so the applet picks the label. The first new
        /// label is returned, or null when none comes back.
        /// </summary>
        public async Task<string> CreateUnnamedPointAsync(double x, double y)
        {
            string xStr = x.ToString("0.###", CultureInfo.InvariantCulture);
            string yStr = y.ToString("0.###", CultureInfo.InvariantCulture);
            string cmd = $"({xStr},{yStr})";

            // evalCommandGetLabels restituisce la lista dei nomi generati
            var labels = await ExecGetLabelsAsync(cmd);

            return labels?.FirstOrDefault();
        }

        /// <summary>
        /// The name becomes a JS string literal. The call goes through ExecJsAsync, so it does not
        /// wait for readiness.
        /// </summary>
        public Task DeleteObjectAsync(string name)
        {
            string js = $"ggbApplet.deleteObject({JsonConvert.SerializeObject(name)});";
            return ExecJsAsync(js);
        }

        public Task ClearAllAsync()
        {
            return ExecJsAsync("ggbApplet.reset();");
        }
        /// <summary>
        /// Synchronous IGraphicsWorld entry: it starts ClearAllAsync and returns without waiting
        /// for it to finish.
        /// </summary>
        public void Clear()
        {
            ClearAllAsync();
        }
        /// <summary>
        /// A null or unparsable result gives 0.0, so a failed read also yields 0.
        /// </summary>
        public async Task<double> GetXAsync(string name)
        {
            string js = $"ggbApplet.getXcoord({JsonConvert.SerializeObject(name)})";
            string? result = await ExecAsync(js);
            return double.TryParse(result, NumberStyles.Any, CultureInfo.InvariantCulture, out var val) ? val : 0.0;
        }

        /// <summary>
        /// Same parsing rule as GetXAsync, applied to the y coordinate.
        /// </summary>
        public async Task<double> GetYAsync(string name)
        {
            string js = $"ggbApplet.getYcoord({JsonConvert.SerializeObject(name)})";
            string? result = await ExecAsync(js);
            return double.TryParse(result, NumberStyles.Any, CultureInfo.InvariantCulture, out var val) ? val : 0.0;
        }


        /// <summary>
        /// Makes two separate script round trips, x first and then y; each falls back to 0.0 on its
        /// own.
        /// </summary>
        public async Task<(double x, double y)> GetCoordsAsync(string name)
        {
            double x = await GetXAsync(name);
            double y = await GetYAsync(name);
            return (x, y);
        }

        /// <summary>
        /// Reads the object's value with getValue; a null or unparsable result gives 0.0.
        /// </summary>
        public async Task<double> GetLengthAsync(string name)
        {
            string js = $"ggbApplet.getValue({JsonConvert.SerializeObject(name)})";
            var result = await ExecAsync(js);
            return double.TryParse(result, NumberStyles.Any, CultureInfo.InvariantCulture, out var val) ? val : 0.0;
        }

        public void Refresh()
        {
        }


        /// <summary>
        /// Arguments are converted first, so a tuple (1, 2) becomes (1, 2) and a label stays as it
        /// is. Each is then serialized as a JS string literal before the concatenation.
        /// </summary>
        public async Task<double> GetDistanceAsync(object arg1, object arg2)
        {
            // The JS concatenation builds e.g. Distance(A,B). The value of the first label created
            // is then read from the comma-separated labels.
            string js = $@"ggbApplet.getValue(ggbApplet.evalCommandGetLabels('Distance(' + {JsonConvert.SerializeObject(ConvertToGeoGebraArg(arg1))} + ',' + {JsonConvert.SerializeObject(ConvertToGeoGebraArg(arg2))} + ')').split(',')[0])";
            string? result = await ExecAsync(js);
            // Same fallback as the getters: no usable number gives 0.0.
            return double.TryParse(result, NumberStyles.Any, CultureInfo.InvariantCulture, out var val) ? val : 0.0;
        }

        /// <summary>
        /// Turns a Logo value into GeoGebra argument text. Strings pass through as labels or
        /// expressions. Int, long, float and double become invariant-culture numbers with at most
        /// three decimals, e.g. 2.71828 gives 2.718. A (double, double) tuple or a two-item
        /// List&lt;object&gt; becomes a point such as (1.5, -2). Anything else throws
        /// ArgumentException, and every caller converts before sending, so no command goes out.
        /// </summary>
        private string ConvertToGeoGebraArg(object value)
        {
            // Se è già una stringa, la lasciamo passare in base al formato per cui è scritta
            if (value is string strVal) return strVal;

            // Se è un numero
            if (value is double || value is int || value is float || value is long)
            {
                double d = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                return d.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
            }

            // Se è una tupla di punti (X, Y)
            if (value is ValueTuple<double, double> tuple)
            {
                string x = tuple.Item1.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
                string y = tuple.Item2.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
                return $"({x}, {y})";
            }

            // Se è una lista di coordinate [X, Y]
            if (value is List<object> list && list.Count == 2)
            {
                string x = Convert.ToDouble(list[0], System.Globalization.CultureInfo.InvariantCulture).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
                string y = Convert.ToDouble(list[1], System.Globalization.CultureInfo.InvariantCulture).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
                return $"({x}, {y})";
            }

            throw new ArgumentException("Argomento per GeoGebra non valido.");
        }

        /// <summary>
        /// Named form sent through evalCommand, so no label is read back; the caller already holds
        /// the name.
        /// </summary>
        public Task CreateSegmentAsync(string name, object p1, object p2)
        {
            string arg1 = ConvertToGeoGebraArg(p1);
            string arg2 = ConvertToGeoGebraArg(p2);

            // Comando: seg1=Segment[(1, 2), (3, 4)] oppure seg1=Segment[A, B]
            string cmd = $"{name}=Segment[{arg1}, {arg2}]";
            return ExecCmdAsync(cmd);
        }

        /// <summary>
        /// Same command without a name. The applet picks the label, and the first one is returned,
        /// or null.
        /// </summary>
        public async Task<string?> CreateUnnamedSegmentAsync(object p1, object p2)
        {
            string arg1 = ConvertToGeoGebraArg(p1);
            string arg2 = ConvertToGeoGebraArg(p2);

            string cmd = $"Segment[{arg1}, {arg2}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels?.FirstOrDefault();
        }

        /// <summary>
        /// Named line through the two converted arguments, sent through evalCommand with no label
        /// read back.
        /// </summary>
        public Task CreateLineAsync(string name, object p1, object p2)
        {
            string arg1 = ConvertToGeoGebraArg(p1);
            string arg2 = ConvertToGeoGebraArg(p2);

            string cmd = $"{name}=Line[{arg1}, {arg2}]";
            return ExecCmdAsync(cmd);
        }

        public async Task<string?> CreateUnnamedLineAsync(object p1, object p2)
        {
            string arg1 = ConvertToGeoGebraArg(p1);
            string arg2 = ConvertToGeoGebraArg(p2);

            string cmd = $"Line[{arg1}, {arg2}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels?.FirstOrDefault();
        }

        /// <summary>
        /// radiusOrPoint may be a number or a point, and ConvertToGeoGebraArg renders either one;
        /// e.g. A and 50 give name=Circle[A, 50].
        /// </summary>
        public Task CreateCircleAsync(string name, object center, object radiusOrPoint)
        {
            string arg1 = ConvertToGeoGebraArg(center);
            string arg2 = ConvertToGeoGebraArg(radiusOrPoint);

            // Comando: c1=Circle[(X, Y), (rx, ry)] oppure c1=Circle[A, 50]
            string cmd = $"{name}=Circle[{arg1}, {arg2}]";
            return ExecCmdAsync(cmd);
        }

        public async Task<string?> CreateUnnamedCircleAsync(object center, object radiusOrPoint)
        {
            string arg1 = ConvertToGeoGebraArg(center);
            string arg2 = ConvertToGeoGebraArg(radiusOrPoint);

            string cmd = $"Circle[{arg1}, {arg2}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels?.FirstOrDefault();
        }

        /// <summary>
        /// Intersect may create several points, so every returned label is kept in order rather
        /// than only the first. An empty result gives an empty list.
        /// </summary>
        public async Task<List<string>> CreateIntersectionAsync(string name, object obj1, object obj2)
        {
            string arg1 = ConvertToGeoGebraArg(obj1);
            string arg2 = ConvertToGeoGebraArg(obj2);

            // L'intersezione può produrre più punti
            string cmd = $"{name}=Intersect[{arg1}, {arg2}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels != null ? new List<string>(labels) : new List<string>();
        }

        public async Task<List<string>> CreateUnnamedIntersectionAsync(object obj1, object obj2)
        {
            string arg1 = ConvertToGeoGebraArg(obj1);
            string arg2 = ConvertToGeoGebraArg(obj2);
            string cmd = $"Intersect[{arg1}, {arg2}]";

            var labels = await ExecGetLabelsAsync(cmd);
            return labels != null ? new List<string>(labels) : new List<string>();
        }

        /// <summary>
        /// With arg2 the command takes two arguments, otherwise one. When the applet reports no
        /// label, the requested name is returned instead.
        /// </summary>
        public async Task<string?> CreateMidpointAsync(string name, object arg1, object? arg2 = null)
        {
            string pt1 = ConvertToGeoGebraArg(arg1);

            // Supporta tutte e due le sintassi di GeoGebra: Midpoint(P1, P2) e Midpoint(Segment/vettore)
            string cmd = arg2 != null
                ? $"{name}=Midpoint[{pt1}, {ConvertToGeoGebraArg(arg2)}]"
                : $"{name}=Midpoint[{pt1}]";

            var labels = await ExecGetLabelsAsync(cmd);
            return labels?.FirstOrDefault() ?? name;
        }

        // Versione senza assegnazione nome a monte per le espressioni Logo
        public async Task<string?> CreateUnnamedMidpointAsync(object arg1, object? arg2 = null)
        {
            string pt1 = ConvertToGeoGebraArg(arg1);

            string cmd = arg2 != null
                ? $"Midpoint[{pt1}, {ConvertToGeoGebraArg(arg2)}]"
                : $"Midpoint[{pt1}]";

            var labels = await ExecGetLabelsAsync(cmd);
            return labels?.FirstOrDefault();
        }

        /// <summary>
        /// Returns the first created label, falling back to the requested name.
        /// </summary>
        public async Task<string?> CreatePerpendicularLineAsync(string name, object point, object lineObj)
        {
            string ptStr = ConvertToGeoGebraArg(point);
            string lnStr = ConvertToGeoGebraArg(lineObj);

            string cmd = $"{name}=PerpendicularLine[{ptStr}, {lnStr}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels?.FirstOrDefault() ?? name;
        }

        public async Task<string?> CreateUnnamedPerpendicularLineAsync(object point, object lineObj)
        {
            string ptStr = ConvertToGeoGebraArg(point);
            string lnStr = ConvertToGeoGebraArg(lineObj);

            string cmd = $"PerpendicularLine[{ptStr}, {lnStr}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels?.FirstOrDefault();
        }

        /// <summary>
        /// Sends Line[point, line] under the given name through evalCommandGetLabels, falling back
        /// to the name when no label is reported.
        /// </summary>
        public async Task<string?> CreateParallelLineAsync(string name, object point, object lineObj)
        {
            string ptStr = ConvertToGeoGebraArg(point);
            string lnStr = ConvertToGeoGebraArg(lineObj);

            string cmd = $"{name}=Line[{ptStr}, {lnStr}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels?.FirstOrDefault() ?? name;
        }

        public async Task<string?> CreateUnnamedParallelLineAsync(object point, object lineObj)
        {
            string ptStr = ConvertToGeoGebraArg(point);
            string lnStr = ConvertToGeoGebraArg(lineObj);

            string cmd = $"Line[{ptStr}, {lnStr}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels?.FirstOrDefault();
        }

        /// <summary>
        /// Vertices are converted in order and joined with ", ", e.g. A, (0, 0), (4, 0) gives
        /// name=Polygon[A, (0, 0), (4, 0)]. Only the first returned label is kept.
        /// </summary>
        public async Task<string?> CreatePolygonAsync(string name, IEnumerable<object> vertices)
        {
            var vertList = vertices.Select(v => ConvertToGeoGebraArg(v));
            string args = string.Join(", ", vertList);

            string cmd = $"{name}=Polygon[{args}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels?.FirstOrDefault() ?? name;
        }

        // Versione senza assegnazione nome a monte per le espressioni Logo
        public async Task<string?> CreateUnnamedPolygonAsync(IEnumerable<object> vertices)
        {
            var vertList = vertices.Select(v => ConvertToGeoGebraArg(v));
            string args = string.Join(", ", vertList);

            string cmd = $"Polygon[{args}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels?.FirstOrDefault();
        }

        /// <summary>
        /// Sends AngleBisector with three converted arguments under name and returns every label
        /// reported, in order.
        /// </summary>
        public async Task<List<string>> CreateAngleBisectorAsync(string name, object arg1, object arg2, object arg3)
        {
            string a = ConvertToGeoGebraArg(arg1);
            string b = ConvertToGeoGebraArg(arg2);
            string c = ConvertToGeoGebraArg(arg3);

            // Costruisce AngleBisector(A, B, C)
            string cmd = $"{name}=AngleBisector[{a}, {b}, {c}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels != null ? new List<string>(labels) : new List<string>();
        }

        public async Task<List<string>> CreateUnnamedAngleBisectorAsync(object arg1, object arg2, object arg3)
        {
            string a = ConvertToGeoGebraArg(arg1);
            string b = ConvertToGeoGebraArg(arg2);
            string c = ConvertToGeoGebraArg(arg3);

            string cmd = $"AngleBisector[{a}, {b}, {c}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels != null ? new List<string>(labels) : new List<string>();
        }

        /// <summary>
        /// Sends a two-argument AngleBisector command under name and returns all the labels it
        /// reports.
        /// </summary>
        public async Task<List<string>> CreateLineBisectorAsync(string name, object arg1, object arg2)
        {
            string a = ConvertToGeoGebraArg(arg1);
            string b = ConvertToGeoGebraArg(arg2);

            string cmd = $"{name}=AngleBisector[{a}, {b}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels != null ? new List<string>(labels) : new List<string>();
        }

        public async Task<List<string>> CreateUnnamedLineBisectorAsync(object arg1, object arg2)
        {
            string a = ConvertToGeoGebraArg(arg1);
            string b = ConvertToGeoGebraArg(arg2);

            string cmd = $"AngleBisector[{a}, {b}]";
            var labels = await ExecGetLabelsAsync(cmd);

            return labels != null ? new List<string>(labels) : new List<string>();
        }

        /// <summary>
        /// Measures an object's area in one in-page function. It creates a temporary Area object,
        /// reads its value and deletes it, so the construction keeps no extra object.
        /// </summary>
        public async Task<double> GetAreaAsync(string name)
        {
            // Le virgolette residue e gli spazi vengono eliminate
            string safeName = name?.Trim('"', ' ', ':') ?? string.Empty;

            // 1. Convertiamo il nome in una stringa JS sicura mantenendo le virgolette esterne
            string jsSafeName = Newtonsoft.Json.JsonConvert.SerializeObject(safeName);

            // 2. Utilizziamo concatenazione di stringhe JS corretta: '...' + 'Area(' + safeName + ')' + '...'
            string jsExpr = $@"
        (function() {{
            try {{
                var labels = ggbApplet.evalCommandGetLabels('Area(' + {jsSafeName} + ')');
                if (!labels || labels.length === 0) return '';
                
                var lbl = typeof labels === 'string' ? labels.split(',')[0].trim() : labels[0];
                var val = ggbApplet.getValue(lbl);
                
                ggbApplet.deleteObject(lbl);
                return val;
            }} catch (e) {{
                return '';
            }}
        }})()";

            // The function returns '' on any exception or when no label comes back. ExecAsync
            // decodes that to empty text, and the parse below turns it into 0.0.
            string? result = await ExecAsync(jsExpr);

            // NaN parses successfully but is treated like a failure, so callers see 0.0.
            if (double.TryParse(result, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double area))
            {
                if (!double.IsNaN(area)) return area;
            }
            return 0.0;
        }

        /// <summary>
        /// Same temporary-object pattern as GetAreaAsync, using Slope. Here the labels are split as
        /// a string directly, so a non-string result lands in the catch and yields 0.0.
        /// </summary>
        public async Task<double> GetSlopeAsync(string name)
        {
            // Le virgolette residue e gli spazi vengono eliminate
            string safeName = name?.Trim('"', ' ', ':') ?? string.Empty;

            // 1. Convertiamo il nome in una stringa JS sicura mantenendo le virgolette esterne
            string jsSafeName = Newtonsoft.Json.JsonConvert.SerializeObject(safeName);

            // 2. Concateniamo le parti in modo corretto rispettando la logica IIFE di JS
            string jsExpr = $@"
        (function() {{
            try {{
                // 1. Crea la pendenza temporanea in GeoGebra
                var labels = ggbApplet.evalCommandGetLabels('Slope(' + {jsSafeName} + ')');
                if (!labels || labels.length === 0) return '';
                
                var lbl = labels.split(',')[0].trim();
                
                // 2. Prende il valore numerico della pendenza
                var val = ggbApplet.getValue(lbl);
                
                // 3. Rimuove l'oggetto pendenza dal canvas
                ggbApplet.deleteObject(lbl);
                
                return val;
            }} catch (e) {{
                return '';
            }}
        }})()";

            string? result = await ExecAsync(jsExpr);

            if (double.TryParse(result, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double slope))
            {
                if (!double.IsNaN(slope)) return slope;
            }
            return 0.0;
        }

        /// <summary>
        /// Builds Angle with two or three converted arguments inside one script. It reads the
        /// value, deletes the temporary object and returns the angle in degrees.
        /// </summary>
        public async Task<double> GetAngleAsync(object arg1, object arg2, object? arg3 = null)
        {
            // 1. Prepara gli argomenti per la sintassi logica Angle[A, B] o Angle[A, B, C]
            string p1 = ConvertToGeoGebraArg(arg1);
            string p2 = ConvertToGeoGebraArg(arg2);

            // Pre-costruisce la stringa del comando GeoGebra per l'esecuzione
            string jsCmdExpr;
            // A null third argument, or one whose text is blank, selects the two-argument form.
            if (arg3 != null && !string.IsNullOrWhiteSpace(arg3.ToString()))
            {
                string p3 = ConvertToGeoGebraArg(arg3);
                jsCmdExpr = $"'Angle(' + {Newtonsoft.Json.JsonConvert.SerializeObject(p1)} + ',' + {Newtonsoft.Json.JsonConvert.SerializeObject(p2)} + ',' + {Newtonsoft.Json.JsonConvert.SerializeObject(p3)} + ')'";
            }
            else
            {
                jsCmdExpr = $"'Angle(' + {Newtonsoft.Json.JsonConvert.SerializeObject(p1)} + ',' + {Newtonsoft.Json.JsonConvert.SerializeObject(p2)} + ')'";
            }

            // 2. Costruisce l'IIFE senza caratteri speciali di markup o escape errati
            string jsExpr = @"
        (function() {
            try {
                var labels = ggbApplet.evalCommandGetLabels(" + jsCmdExpr + @");
                if (!labels || labels.length === 0) return '';
                
                var lbl = typeof labels === 'string' ? labels.split(',')[0].trim() : labels[0];
                var val = ggbApplet.getValue(lbl);
                
                ggbApplet.deleteObject(lbl);
                return val;
            } catch (e) {
                return '';
            }
        })()";

            string? result = await ExecAsync(jsExpr);
            if (!string.IsNullOrEmpty(result))
            {
                // Drops a degree sign or a "deg" suffix so only the number is left to parse.
                result = result.Replace("°", "").Replace("deg", "").Trim();
                if (double.TryParse(result, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double angleRad))
                {
                    // E.g. 1.5707963 radians becomes 90 degrees; NaN or unparsable text falls
                    // through to 0.0.
                    if (!double.IsNaN(angleRad))
                    {
                        // Convert the numeric radians from GeoGebra JS API to Logo degrees
                        return angleRad * 180.0 / Math.PI;
                    }
                }
            }
            return 0.0;
        }
    }
}
