// Stand-in for Microsoft.Web.WebView2.Core: no browser. A page file's <script> elements run in one Jint
// engine whose global object is also `window`; a script's src is loaded by its file name from the page's
// own folder, since there is no network.
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jint;
using Jint.Native;
using Jint.Native.Json;
using Jint.Runtime.Interop;
using Svg;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Environment
    {
        /// <summary>
        /// Both folder arguments are ignored in this stub; the real CreateAsync finds an installed
        /// WebView2 runtime and uses the given user data folder.
        /// </summary>
        public static Task<CoreWebView2Environment> CreateAsync(string? browserExecutableFolder = null, string? userDataFolder = null)
            => Task.FromResult(new CoreWebView2Environment());
    }

    public class CoreWebView2
    {
        private static readonly Regex SvgElement = new(@"<svg[\s>].*</svg>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex ScriptElement = new(@"<script(?<attrs>[^>]*)>(?<code>.*?)</script>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex SrcAttribute = new(@"src\s*=\s*[""'](?<src>[^""']+)[""']", RegexOptions.IgnoreCase);

        private readonly WinForms.WebView2 _view;
        private Engine _engine;

        internal CoreWebView2(WinForms.WebView2 view)
        {
            _view = view;
            _engine = NewEngine();
        }

        public event EventHandler? DOMContentLoaded;

        /// <summary>
        /// Only the span from the first &lt;svg to the last &lt;/svg&gt; is drawn and no script
        /// runs, unlike the real control, which renders the whole HTML page.
        /// </summary>
        public void NavigateToString(string html)
        {
            var svg = SvgElement.Match(html);
            _view.ShowSvg(svg.Success ? SvgDocument.FromSvg<SvgDocument>(svg.Value) : null);
        }

        public void Navigate(string uri)
        {
            // Only local file URIs work, and scripts run synchronously before returning, whereas
            // the real Navigate loads any URI asynchronously.
            string page = new Uri(uri).LocalPath;
            string folder = Path.GetDirectoryName(page)!;
            _engine = NewEngine();
            _view.ShowSvg(null);

            foreach (Match script in ScriptElement.Matches(File.ReadAllText(page)))
            {
                var src = SrcAttribute.Match(script.Groups["attrs"].Value);
                string code = src.Success
                    ? File.ReadAllText(Path.Combine(folder, Path.GetFileName(src.Groups["src"].Value)))
                    : script.Groups["code"].Value;
                _engine.Execute(code);
            }

            // Raised later on the UI thread, so a handler added right after Navigate still hears it.
            Later(1, () => DOMContentLoaded?.Invoke(this, EventArgs.Empty));
        }

        internal Task<string> ExecuteScriptAsync(string script)
        {
            try
            {
                // As in the real control, a Promise is not awaited: it reads as {}.
                var value = _engine.Evaluate(script);
                _engine.Advanced.ProcessTasks();
                return Task.FromResult(value.IsUndefined() ? "null" : new JsonSerializer(_engine).Serialize(value).ToString());
            }
            catch (Exception e)
            {
                return Task.FromException<string>(e);
            }
        }

        private Engine NewEngine()
        {
            var engine = new Engine();
            engine.Execute("var window = this;");
            engine.SetValue("setTimeout", new ClrFunction(engine, "setTimeout", (_, args) =>
            {
                var callback = args[0];
                int delay = args.Length > 1 ? (int)args[1].AsNumber() : 0;
                Later(delay, () =>
                {
                    engine.Invoke(callback);
                    engine.Advanced.ProcessTasks();
                });
                return JsValue.Undefined;
            }));
            return engine;
        }

        private static void Later(int milliseconds, Action action)
        {
            var timer = new Timer { Interval = Math.Max(1, milliseconds) };
            timer.Tick += (_, _) =>
            {
                timer.Dispose();
                action();
            };
            timer.Start();
        }
    }
}
