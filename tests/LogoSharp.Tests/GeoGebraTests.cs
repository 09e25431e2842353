/*
 * Runs geometry programs through a LogoEngine whose world is a GeoGebraWorld over a WebView2
 * control that runs geogebra.html's scripts in Jint. NewWorld pumps messages until the page has
 * defined window.ggbApplet, then marks the world ready. The tests compare printed results of
 * constructions and queries with values worked out by hand, and also check automatic names,
 * deletion and the error raised outside the geometry world.
 */
using LogoSharp.Core;
using LogoSharp.GeoGebra;
using LogoSharp.GeoGebra.Graphics;
using Microsoft.Web.WebView2.WinForms;
using ExecutionContext = LogoSharp.Core.Runtime.ExecutionContext;

namespace LogoSharp.Tests;

/// <summary>GeoGebra constructions and queries, through LogoEngine with the real GeoGebraWorld and geogebra.html.</summary>
public class GeoGebraTests : EngineTests
{
    /// <summary>
    /// The world comes from a static method because it must exist before the base constructor runs.
    /// </summary>
    public GeoGebraTests() : base(NewWorld())
    {
    }

    private static GeoGebraWorld NewWorld()
    {
        TestDesktop.Use();
        var view = new WebView2();
        view.EnsureCoreWebView2Async(null).Wait();
        view.CoreWebView2!.Navigate(new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "geogebra.html")).AbsoluteUri);
        // ExecuteScriptAsync returns JSON text, hence the comparison with "true"; DoEvents lets
        // the timers behind the page's setTimeout callbacks fire.
        while (view.ExecuteScriptAsync("window.ggbApplet === undefined").Result == "true")
            System.Windows.Forms.Application.DoEvents();
        var world = new GeoGebraWorld(view, view);
        world.SetReady();
        return world;
    }

    [Fact]
    public void Triangle_queries_give_computed_values()
    {
        // Right triangle with legs 3 and 4: BC = 5, |OC| = 4, area 3·4/2 = 6, angle at A = 90. The
        // line through (3,0) and (0,-4) has slope 4/3, printed as 1.333.
        Assert.Equal(new[] { "5", "4", "6", "90", "3", "4", "[3 0]", "3", "1.333" },
            Run("point \"A [0 0] punto \"B [3 0] point \"C [0 4] polygon \"tri \"A \"B \"C " +
                "print distance \"B \"C print distance [0 0] \"C print area \"tri print angle \"B \"A \"C " +
                "print getx \"B print coordy \"C print getcoord \"B segment \"s \"A \"B print getlength \"s " +
                "retta \"r \"B [0 -4] print slope \"r"));
    }

    [Fact]
    public void Automatic_names_can_be_used_by_the_next_command()
    {
        // The unnamed points get A and B, and the unnamed segment between them is "a", with length
        // from (1,2) to (4,6) equal to 5.
        Assert.Equal(new[] { "5" }, Run("point [1 2] point [4 6] segment \"A \"B print getlength \"a"));
        Assert.Equal("poly1", _engine.Execute("polygon [0 0] [4 0] [4 3]").OutputValue);
        // Area of the 4-by-3 right triangle is 6, and side c, from (4,0) to (4,3), has length 3.
        Assert.Equal(new[] { "6", "3" }, Run("print area \"poly1 print getlength \"c"));
    }

    [Fact]
    public void Intersections_midpoint_perpendicular_parallel_and_bisectors()
    {
        // y=x and x+y=4 meet at (2,2). The radius-5 circle meets y=3 at x=±4, giving Y_1 and Y_2.
        // The perpendicular to slope 1 has slope -1, the parallel has slope 1, and the bisectors
        // of the axes are l_1 and l_2 (slope -1), crossing at the origin.
        Assert.Equal(new[] { "[2 2]", "[-4 3]", "[4 3]", "[2 1]", "-1", "1", "1", "-1", "[0 0]" },
            Run("line \"r [0 0] [1 1] line \"s [0 4] [4 0] intersect \"X \"r \"s print getcoord \"X " +
                "circle \"c [0 0] 5 line \"h [-10 3] [10 3] intersect \"Y \"c \"h print getcoord \"Y_1 print getcoord \"Y_2 " +
                "midpoint \"M [0 0] [4 2] print getcoord \"M perpendicular \"p [0 0] \"r print slope \"p " +
                "parallel \"q [0 1] \"r print slope \"q anglebisector \"b [4 0] [0 0] [0 4] print slope \"b " +
                "line \"x [0 0] [1 0] line \"y [0 0] [0 1] linebisector \"l \"x \"y print slope \"l_2 " +
                "intersect \"Z \"l_1 \"l_2 print getcoord \"Z"));
        // Without an output name, intersect returns the generated point names as a list.
        Assert.Equal(new List<string> { "A", "B" }, _engine.Execute("intersect \"c \"h").OutputValue);
    }

    [Fact]
    public void Delete_removes_an_object_and_clearall_empties_the_construction()
    {
        // After elimina, and after clearall, getx of the removed point prints 0.
        Assert.Equal(new[] { "7", "0", "2", "0" }, Run("point \"P [7 1] print getx \"P elimina \"P print getx \"P point \"Q [2 2] print getx \"Q clearall print getx \"Q"));
    }

    [Fact]
    public void Geometry_commands_need_the_geogebra_world()
    {
        // A context with no world at all gives the Italian "GeoGebra only" error.
        var result = new LogoEngine(new ExecutionContext(null, null, _ => { })).Execute("segment \"s [0 0] [1 1]");
        Assert.Equal("Errore: SEGMENTO è disponibile solo nel mondo GeoGebra.", result.ErrorMessage);
    }

    [Fact]
    public void Saved_procedure_with_a_polygon_keeps_every_line()
    {
        // The procedure file is written only once a ProcedureStorage is set; it is read back with
        // newlines normalised, and each body line is indented four spaces.
        _context.ProcedureStorage = new ProcedureStorage();
        Run("to triangolo :l\npoint \"O [0 0]\npolygon \"t \"O [:l 0] [0 :l]\nend");
        Assert.Equal("to triangolo :l\n    point \"O [0 0]\n    polygon \"t \"O [:l 0] [0 :l]\nend\n",
            File.ReadAllText(Path.Combine(ProcedureStorage.ProceduresFolder, "triangolo.txt")).Replace("\r\n", "\n"));
    }
}
