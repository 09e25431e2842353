// Stand-in for the WebView2 browser control (Microsoft.Web.WebView2.WinForms), which needs Windows' Edge
// WebView2 runtime. Only the members that the two programs call: it shows the <svg> of a page given as a
// string, and runs the scripts of a page file in Jint (see CoreWebView2.cs).
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Svg;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private SvgDocument? _svg;

        public WebView2()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Color DefaultBackgroundColor { get; set; } = Color.White;

        /// <summary>Null until EnsureCoreWebView2Async has run.</summary>
        public CoreWebView2? CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment? environment = null)
        {
            CoreWebView2 ??= new CoreWebView2(this);
            return Task.FromResult(true);
        }

        /// <summary>The script's value as JSON text; a Promise is not awaited.</summary>
        public Task<string> ExecuteScriptAsync(string script)
        {
            if (CoreWebView2 == null) throw new InvalidOperationException("CoreWebView2 non inizializzato.");
            return CoreWebView2.ExecuteScriptAsync(script);
        }

        internal void ShowSvg(SvgDocument? svg)
        {
            _svg = svg;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(DefaultBackgroundColor);
            if (_svg == null || Width <= 0 || Height <= 0) return;

            // Fits the drawing to the control, keeping its proportions, centred.
            var size = _svg.GetDimensions();
            float scale = Math.Min(Width / size.Width, Height / size.Height);
            int w = Math.Max(1, (int)(size.Width * scale)), h = Math.Max(1, (int)(size.Height * scale));
            using var picture = _svg.Draw(w, h);
            e.Graphics.DrawImage(picture, (Width - w) / 2, (Height - h) / 2, w, h);
        }
    }
}
