/*
 * Tracks the turtle's position, heading, pen and visibility, stores each pen-down move as a
 * coloured segment, and renders targets, segments and the turtle into one SVG string. Moves go
 * through MoveTo, which records the segment, tests level targets against it and sets HasChanges;
 * turns go through SetHeading. LoadLevel reads target points from the embedded Levels.txt. Once
 * every target has been touched, OnLevelCompleted fires a single time and the level is dropped.
 * Coordinates stay in turtle space until GetSvg maps them with SvgX and SvgY.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using LogoSharp.Core.Abstractions;

namespace LogoSharp.Turtle.Graphics
{
    /// <summary>
    /// The turtle's world: (0,0) in the centre of the canvas, y up, heading 0 up and turning right
    /// clockwise, in degrees. The drawing is kept as lines and given as SVG.
    /// </summary>
    public class TurtleWorld : ITurtleWorld
    {
        /// <summary>
        /// Serves both as the hit distance in CheckTargets and as the drawn circle's radius, so a
        /// target counts as reached when the path touches its circle.
        /// </summary>
        private const double TargetRadius = 15;

        // Palette Logo a 16 colori.
        private static readonly string[] Palette =
        {
            "black", "blue", "lime", "cyan", "red", "magenta", "yellow", "white",
            "brown", "tan", "forestgreen", "aquamarine", "salmon", "purple", "orange", "gray"
        };

        private readonly int _width;
        private readonly int _height;
        /// <summary>
        /// Each segment keeps the pen colour it was drawn with, so a later SetPenColor does not
        /// recolour earlier lines.
        /// </summary>
        private readonly List<(double X1, double Y1, double X2, double Y2, string Color)> _lines = new();
        /// <summary>
        /// Reached is overwritten in place by CheckTargets; only LoadLevel empties this list, so
        /// Clear keeps the targets.
        /// </summary>
        private readonly List<(double X, double Y, bool Reached)> _targets = new();
        /// <summary>
        /// Non-null while a level is in progress; CheckTargets does nothing while it is null.
        /// </summary>
        private string? _level;

        private double _x, _y, _heading;
        private bool _penDown = true;
        private bool _visible = true;
        private string _penColor = "white";

        public TurtleWorld(int width, int height)
        {
            _width = width;
            _height = height;
        }

        public event Action<string>? OnLevelCompleted;

        /// <summary>
        /// Set by moves, SetHeading, Clear and visibility changes but not by pen changes; nothing
        /// in this class sets it back to false.
        /// </summary>
        public bool HasChanges { get; set; }

        /// <summary>
        /// Heading 0 points up and grows clockwise, so x uses sin and y uses cos: at heading 90,
        /// Forward 10 from (0,0) ends at (10, ~0).
        /// </summary>
        public void Forward(double distance) => MoveTo(_x + distance * Math.Sin(Radians), _y + distance * Math.Cos(Radians));

        public void Backward(double distance) => Forward(-distance);

        public void TurnRight(double degrees) => SetHeading(_heading + degrees);

        public void TurnLeft(double degrees) => SetHeading(_heading - degrees);

        public void PenUp() => _penDown = false;

        public void PenDown() => _penDown = true;

        public void SetPosition(double x, double y) => MoveTo(x, y);

        public void SetHeading(double degrees)
        {
            // C# % keeps the dividend's sign, so adding 360 and taking the modulo again folds any
            // value into [0,360): -90 gives 270 and 450 gives 90.
            _heading = ((degrees % 360) + 360) % 360;
            HasChanges = true;
        }

        /// <summary>
        /// Same double modulo: -1 maps to index 15 (gray) and 17 maps to 1 (blue).
        /// </summary>
        public void SetPenColor(int colorCode) => _penColor = Palette[((colorCode % Palette.Length) + Palette.Length) % Palette.Length];

        public void HideTurtle() => SetVisible(false);

        public void ShowTurtle() => SetVisible(true);

        public void Home()
        {
            MoveTo(0, 0);
            // With the pen down, going home draws a line to the origin and can reach targets; the
            // heading is then set directly, not through SetHeading.
            _heading = 0;
        }

        public void Clear()
        {
            // Only the segments and the pose are reset; targets, level, pen state, colour and
            // visibility are kept.
            _lines.Clear();
            _x = _y = _heading = 0;
            HasChanges = true;
        }

        public void LoadLevel(string levelName)
        {
            using var reader = new StreamReader(typeof(TurtleWorld).Assembly.GetManifestResourceStream("Levels.txt")!);
            // Lines starting with ';' are skipped, and the first line whose first space-separated
            // word equals the trimmed name (case-sensitive) is used.
            var line = reader.ReadToEnd().Split('\n')
                .Select(l => l.Trim())
                .FirstOrDefault(l => !l.StartsWith(";") && l.Split(' ')[0] == levelName.Trim());
            if (line == null)
                throw new ArgumentException($"Il livello '{levelName}' non esiste.");

            // Clear resets the pose without calling MoveTo, so the reset itself cannot reach a
            // target.
            Clear();
            _targets.Clear();
            // Each bracketed pair becomes an unreached target, parsed with '.' as the decimal
            // separator: a line "2 [0 100] [-50 -20.5]" gives (0,100) and (-50,-20.5).
            foreach (Match m in Regex.Matches(line, @"\[\s*(-?[\d.]+)\s+(-?[\d.]+)\s*\]"))
                _targets.Add((double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), false));
            _level = levelName.Trim();
        }

        /// <summary>
        /// The drawing as an SVG document. <paramref name="extraSvg"/> is markup drawn over it; null gives
        /// the plain drawing.
        /// </summary>
        public string GetSvg(string? extraSvg)
        {
            var svg = new StringBuilder();
            svg.Append($"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{_width}\" height=\"{_height}\" viewBox=\"0 0 {_width} {_height}\">");
            // Elements are painted in order, so targets lie under the lines, the turtle is drawn
            // over both, and extraSvg goes on top.
            foreach (var t in _targets)
                svg.Append($"<circle cx=\"{F(SvgX(t.X))}\" cy=\"{F(SvgY(t.Y))}\" r=\"{F(TargetRadius)}\" stroke=\"gold\" stroke-width=\"3\" fill=\"{(t.Reached ? "gold" : "none")}\"/>");
            foreach (var l in _lines)
                svg.Append($"<line x1=\"{F(SvgX(l.X1))}\" y1=\"{F(SvgY(l.Y1))}\" x2=\"{F(SvgX(l.X2))}\" y2=\"{F(SvgY(l.Y2))}\" stroke=\"{l.Color}\" stroke-width=\"2\"/>");
            if (_visible)
            {
                // Un triangolo che punta nella direzione della tartaruga.
                var tip = Offset(0, 18);
                // The tip is 18 units ahead along the heading, and the base corners are 12 units
                // away at ±130°, which makes a narrow arrowhead around the turtle's position.
                var left = Offset(-130, 12);
                var right = Offset(130, 12);
                svg.Append($"<polygon points=\"{tip} {left} {right}\" fill=\"lime\"/>");
            }
            svg.Append(extraSvg);
            svg.Append("</svg>");
            return svg.ToString();
        }

        private double Radians => _heading * Math.PI / 180.0;

        private void MoveTo(double x, double y)
        {
            // The segment is taken from the old position before _x and _y change, and targets are
            // tested against the whole move, so pen-up moves still reach targets.
            if (_penDown)
                _lines.Add((_x, _y, x, y, _penColor));
            CheckTargets(_x, _y, x, y);
            _x = x;
            _y = y;
            HasChanges = true;
        }

        private void SetVisible(bool visible)
        {
            _visible = visible;
            HasChanges = true;
        }

        /// <summary>A target is reached when the path from (x1,y1) to (x2,y2) passes within its radius.</summary>
        private void CheckTargets(double x1, double y1, double x2, double y2)
        {
            if (_level == null) return;
            for (int i = 0; i < _targets.Count; i++)
            {
                var t = _targets[i];
                double dx = x2 - x1, dy = y2 - y1, lengthSquared = dx * dx + dy * dy;
                // k is the target's projection onto the segment, clamped to [0,1], which gives the
                // nearest point; a zero-length move uses its start. Example: move (0,0)→(100,0),
                // target (50,10): k=0.5, nearest point (50,0), distance 10 ≤ 15, so it is reached.
                double k = lengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, ((t.X - x1) * dx + (t.Y - y1) * dy) / lengthSquared));
                if (Math.Sqrt(Math.Pow(x1 + k * dx - t.X, 2) + Math.Pow(y1 + k * dy - t.Y, 2)) <= TargetRadius)
                    _targets[i] = (t.X, t.Y, true);
            }

            // All is true for an empty list, so a level with no targets completes on its first
            // move.
            if (_targets.All(t => t.Reached))
            {
                string level = _level;
                // _level is cleared before the event fires, so a handler's own moves skip
                // CheckTargets and cannot complete the level a second time.
                _level = null;
                OnLevelCompleted?.Invoke($"Livello {level} completato!");
            }
        }

        private string Offset(double angle, double distance)
        {
            double a = (_heading + angle) * Math.PI / 180.0;
            return $"{F(SvgX(_x + distance * Math.Sin(a)))},{F(SvgY(_y + distance * Math.Cos(a)))}";
        }

        private double SvgX(double x) => _width / 2.0 + x;

        /// <summary>
        /// SVG y grows downward, so y is flipped around the centre: on a 400-high canvas, turtle
        /// y=100 becomes 100 and y=-100 becomes 300.
        /// </summary>
        private double SvgY(double y) => _height / 2.0 - y;

        /// <summary>
        /// Gives at most two decimals with an invariant '.': 3.14159 becomes "3.14" and 2.0 becomes
        /// "2".
        /// </summary>
        private static string F(double value) => value.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
