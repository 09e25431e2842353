/*
 * Defines the interpreter nodes for geometry commands that work only in the GeoGebra world:
 * segments, lines, circles, intersections, midpoints, perpendiculars, parallels, polygons, two
 * kinds of bisector, and a length query. Each construction comes in two forms. One form takes a
 * name fixed when the node is built; the Auto form lets the world pick the name. The nodes share
 * ctx.LastValue as their only channel: each child expression writes its value there, the node
 * copies it into a local before running the next child, and at the end the node writes its own
 * result there for whatever runs next. Most nodes evaluate their arguments before checking that
 * ctx.World is an IGeoGebraWorld; the two polygon nodes check the world first. The nodes then
 * type-check the values where they have validators and block on the world's async call. Points may
 * arrive as a name string, a (double, double) tuple or a two-element List<object>.
 */
using System;
using System.Collections.Generic;
using LogoSharp.Core.Abstractions;
using LogoSharp.Core.Runtime;
using ExecutionContext = LogoSharp.Core.Runtime.ExecutionContext;

namespace LogoSharp.Core.Ast.Commands
{
    /// <summary>
    /// Creates a segment with a caller-chosen name between two endpoints. After the world call,
    /// ctx.LastValue holds that same name so later expressions can refer to the segment.
    /// </summary>
    public class SegmentNode : AstNode
    {
        /// <summary>
        /// This name is passed to the world and is also written to ctx.LastValue afterwards;
        /// nothing returned by the world call is read.
        /// </summary>
        private readonly string _name;
        private readonly AstNode _p1Expr;
        private readonly AstNode _p2Expr;

        public SegmentNode(string name, AstNode p1Expr, AstNode p2Expr)
        {
            _name = name;
            _p1Expr = p1Expr;
            _p2Expr = p2Expr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            // Each child runs and its value is copied out of ctx.LastValue before the next child
            // runs, because the second child overwrites that slot. Swapping these pairs would give
            // both endpoints the second value.
            _p1Expr.Execute(ctx);
            object? p1 = ctx.LastValue;

            _p2Expr.Execute(ctx);
            object? p2 = ctx.LastValue;

            // The world check comes after both children have run. Any effects of evaluating the
            // arguments therefore still happen when the command is refused outside GeoGebra.
            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("SEGMENTO è disponibile solo nel mondo GeoGebra.");
            }

            // A null LastValue reaches the validator through the null-forgiving operator and fails
            // every type test. A missing endpoint therefore ends in ArgumentException instead of
            // null being sent to the world.
            ValidatePointOrCoords(p1!, "primo");
            ValidatePointOrCoords(p2!, "secondo");

            // GetAwaiter().GetResult() blocks the interpreter until the world finishes. A faulted
            // task rethrows its own exception rather than an AggregateException.
            geoWorld.CreateSegmentAsync(_name, p1!, p2!).GetAwaiter().GetResult();
            ctx.LastValue = _name;
        }

        /// <summary>
        /// Accepts a point name, a ValueTuple&lt;double, double&gt; or a List&lt;object&gt; of
        /// exactly two items. Only the list's count is checked, so [3 4] passes while [3 4 5]
        /// fails; a tuple of two ints does not match the tuple pattern either.
        /// </summary>
        private static void ValidatePointOrCoords(object val, string paramName)
        {
            if (val is string) return;
            if (val is ValueTuple<double, double>) return;
            if (val is List<object> l && l.Count == 2) return;

            throw new ArgumentException($"Il {paramName} argomento di SEGMENTO deve essere un punto o una coordinata.");
        }
    }

    /// <summary>
    /// Does the same as SegmentNode but supplies no name. The world generates one, and that
    /// generated name becomes ctx.LastValue.
    /// </summary>
    public class SegmentAutoNode : AstNode
    {
        private readonly AstNode _p1Expr;
        private readonly AstNode _p2Expr;

        public SegmentAutoNode(AstNode p1Expr, AstNode p2Expr)
        {
            _p1Expr = p1Expr;
            _p2Expr = p2Expr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            _p1Expr.Execute(ctx);
            object? p1 = ctx.LastValue;

            _p2Expr.Execute(ctx);
            object? p2 = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("SEGMENTO è disponibile solo nel mondo GeoGebra.");
            }

            ValidatePointOrCoords(p1!, "primo");
            ValidatePointOrCoords(p2!, "secondo");

            // The generated name is the only value this node yields, so later commands must use it
            // to reach the new segment.
            string generatedName = geoWorld.CreateUnnamedSegmentAsync(p1!, p2!).GetAwaiter().GetResult();
            ctx.LastValue = generatedName;
        }

        /// <summary>
        /// Same rule as SegmentNode's validator. Changing which endpoint forms are allowed means
        /// editing both copies.
        /// </summary>
        private static void ValidatePointOrCoords(object val, string paramName)
        {
            if (val is string) return;
            if (val is ValueTuple<double, double>) return;
            if (val is List<object> l && l.Count == 2) return;

            throw new ArgumentException($"Il {paramName} argomento di SEGMENTO deve essere un punto o una coordinata.");
        }
    }

    /// <summary>
    /// Evaluates one expression that names a world object, asks the world for its length and leaves
    /// a number, not a name, in ctx.LastValue.
    /// </summary>
    public class GetLengthNode : AstNode
    {
        private readonly AstNode _objExpr;

        public GetLengthNode(AstNode objExpr)
        {
            _objExpr = objExpr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            _objExpr.Execute(ctx);
            // The value is turned into text with ToString, so a null result becomes an empty
            // string and a tuple or list is sent as its text form. No point-style validation runs
            // here.
            string objName = ctx.LastValue?.ToString() ?? string.Empty;

            // The world test is written as a positive branch with the throw in the else. As in the
            // other nodes, it runs only after the child expression has been evaluated.
            if (ctx.World is IGeoGebraWorld geoWorld)
            {
                // The length is stored as a double, so the next node receives a numeric value.
                double len = geoWorld.GetLengthAsync(objName).GetAwaiter().GetResult();
                ctx.LastValue = len;
            }
            else
            {
                throw new InvalidOperationException("GETLENGTH può essere usato solo nel mondo GeoGebra.");
            }
        }
    }

    /// <summary>
    /// Builds a line with a caller-chosen name through two points. It follows the same evaluate,
    /// check world, validate and create steps as SegmentNode, and ctx.LastValue ends as _name.
    /// </summary>
    public class LineNode : AstNode
    {
        private readonly string _name;
        private readonly AstNode _p1Expr;
        private readonly AstNode _p2Expr;

        public LineNode(string name, AstNode p1Expr, AstNode p2Expr)
        {
            _name = name;
            _p1Expr = p1Expr;
            _p2Expr = p2Expr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            // The first point is read before the second child runs for the same reason as in
            // SegmentNode: both children write to ctx.LastValue.
            _p1Expr.Execute(ctx);
            object? p1 = ctx.LastValue;

            _p2Expr.Execute(ctx);
            object? p2 = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("RETTA è disponibile solo nel mondo GeoGebra.");
            }

            ValidatePointOrCoords(p1!, "primo");
            ValidatePointOrCoords(p2!, "secondo");

            // The world call's outcome is awaited only for completion. Success is signalled by
            // writing the fixed name on the next line, and failure by the rethrown exception.
            geoWorld.CreateLineAsync(_name, p1!, p2!).GetAwaiter().GetResult();
            ctx.LastValue = _name;
        }

        /// <summary>
        /// Accepts the same three point forms as the segment validator. Its error message spells
        /// out the accepted shapes for the user.
        /// </summary>
        private static void ValidatePointOrCoords(object val, string paramName)
        {
            if (val is string) return;
            if (val is ValueTuple<double, double>) return;
            if (val is List<object> l && l.Count == 2) return;

            throw new ArgumentException($"Il {paramName} argomento di RETTA deve essere il nome di un punto (stringa) o una coordinata (tupla/lista [x y]).");
        }
    }

    /// <summary>
    /// Line through two points whose name is chosen by the world. The generated name, not a caller
    /// value, is left in ctx.LastValue.
    /// </summary>
    public class LineAutoNode : AstNode
    {
        private readonly AstNode _p1Expr;
        private readonly AstNode _p2Expr;

        public LineAutoNode(AstNode p1Expr, AstNode p2Expr)
        {
            _p1Expr = p1Expr;
            _p2Expr = p2Expr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            _p1Expr.Execute(ctx);
            object? p1 = ctx.LastValue;

            _p2Expr.Execute(ctx);
            object? p2 = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("RETTA è disponibile solo nel mondo GeoGebra.");
            }

            ValidatePointOrCoords(p1!, "primo");
            ValidatePointOrCoords(p2!, "secondo");

            // Storing the returned name lets a following command, such as PERPENDICOLARE or
            // INTERSEZIONE, refer to this line.
            string generatedName = geoWorld.CreateUnnamedLineAsync(p1!, p2!).GetAwaiter().GetResult();
            ctx.LastValue = generatedName;
        }

        /// <summary>
        /// Copy of the LineNode validator. Both must change together if the accepted point forms
        /// change.
        /// </summary>
        private static void ValidatePointOrCoords(object val, string paramName)
        {
            if (val is string) return;
            if (val is ValueTuple<double, double>) return;
            if (val is List<object> l && l.Count == 2) return;

            throw new ArgumentException($"Il {paramName} argomento di RETTA deve essere il nome di un punto (stringa) o una coordinata (tupla/lista [x y]).");
        }
    }

    /// <summary>
    /// Creates a circle with a caller-chosen name from a centre and a second value that is either a
    /// radius or a point on the circle. Both raw values go to one world call with no flag saying
    /// which case applies.
    /// </summary>
    public class CircleNode : AstNode
    {
        private readonly string _name;
        private readonly AstNode _centerExpr;
        private readonly AstNode _secondExpr;

        public CircleNode(string name, AstNode centerExpr, AstNode secondExpr)
        {
            _name = name;
            _centerExpr = centerExpr;
            _secondExpr = secondExpr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            // The centre is copied out of ctx.LastValue before the second expression overwrites
            // it.
            _centerExpr.Execute(ctx);
            object? center = ctx.LastValue;

            _secondExpr.Execute(ctx);
            object? second = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("CIRCONFERENZA è disponibile solo nel mondo GeoGebra.");
            }

            // The centre is validated before the second argument, so when both are bad the error
            // message names the centre.
            ValidateCenter(center!);
            ValidateSecondArgument(second!);

            // The second value is passed on in whatever form it had. An int radius stays an int
            // rather than being converted to double.
            geoWorld.CreateCircleAsync(_name, center!, second!).GetAwaiter().GetResult();
            ctx.LastValue = _name;
        }

        /// <summary>
        /// Centre rule: a point name, a (double, double) tuple or a two-item list. A null centre
        /// fails all three tests and throws.
        /// </summary>
        private static void ValidateCenter(object center)
        {
            if (center is string) return;
            if (center is ValueTuple<double, double>) return;
            if (center is List<object> l && l.Count == 2) return;

            throw new ArgumentException("Il centro della circonferenza deve essere il nome di un punto o una coordinata [x y].");
        }

        /// <summary>
        /// Accepts double, int, float or long as a radius, for example 5 or 2.5, plus the three
        /// point forms for a point on the circle. Other numeric types such as decimal or short fail
        /// and raise ArgumentException.
        /// </summary>
        private static void ValidateSecondArgument(object arg)
        {
            if (arg is double || arg is int || arg is float || arg is long) return;
            if (arg is string) return;
            if (arg is ValueTuple<double, double>) return;
            if (arg is List<object> l && l.Count == 2) return;

            throw new ArgumentException("Il secondo parametro della circonferenza deve essere un raggio numerico oppure un punto di passaggio.");
        }
    }

    /// <summary>
    /// Circle from a centre and a radius or a point on it, named by the world. The generated name
    /// becomes ctx.LastValue.
    /// </summary>
    public class CircleAutoNode : AstNode
    {
        private readonly AstNode _centerExpr;
        private readonly AstNode _secondExpr;

        public CircleAutoNode(AstNode centerExpr, AstNode secondExpr)
        {
            _centerExpr = centerExpr;
            _secondExpr = secondExpr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            _centerExpr.Execute(ctx);
            object? center = ctx.LastValue;

            _secondExpr.Execute(ctx);
            object? second = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("CIRCONFERENZA è disponibile solo nel mondo GeoGebra.");
            }

            ValidateCenter(center!);
            ValidateSecondArgument(second!);

            // The name returned by the world is the only handle to the circle for later commands.
            string generatedName = geoWorld.CreateUnnamedCircleAsync(center!, second!).GetAwaiter().GetResult();
            ctx.LastValue = generatedName;
        }

        /// <summary>
        /// Copy of CircleNode's centre rule.
        /// </summary>
        private static void ValidateCenter(object center)
        {
            if (center is string) return;
            if (center is ValueTuple<double, double>) return;
            if (center is List<object> l && l.Count == 2) return;

            throw new ArgumentException("Il centro della circonferenza deve essere il nome di un punto o una coordinata [x y].");
        }

        /// <summary>
        /// Copy of CircleNode's second-argument rule, including the same four accepted numeric
        /// types.
        /// </summary>
        private static void ValidateSecondArgument(object arg)
        {
            if (arg is double || arg is int || arg is float || arg is long) return;
            if (arg is string) return;
            if (arg is ValueTuple<double, double>) return;
            if (arg is List<object> l && l.Count == 2) return;

            throw new ArgumentException("Il secondo parametro della circonferenza deve essere un raggio numerico oppure un punto di passaggio.");
        }
    }

    /// <summary>
    /// Intersects two objects that can meet in several points. The node therefore yields the names
    /// the world reports instead of echoing _name.
    /// </summary>
    public class IntersectNode : AstNode
    {
        private readonly string _name;
        private readonly AstNode _obj1Expr;
        private readonly AstNode _obj2Expr;

        public IntersectNode(string name, AstNode obj1Expr, AstNode obj2Expr)
        {
            _name = name;
            _obj1Expr = obj1Expr;
            _obj2Expr = obj2Expr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            // Neither object is validated. Any value, including null, is passed straight to the
            // world call.
            _obj1Expr.Execute(ctx);
            object? obj1 = ctx.LastValue;

            _obj2Expr.Execute(ctx);
            object? obj2 = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("INTERSEZIONE è disponibile solo nel mondo GeoGebra.");
            }

            List<string> names = geoWorld.CreateIntersectionAsync(_name, obj1!, obj2!).GetAwaiter().GetResult();
            // The result shape depends on the count. No names gives null, one name gives that
            // string, and two or more, for example a line crossing a circle twice, give the whole
            // List<string>. Code reading LastValue afterwards must handle all three shapes.
            if (names == null || names.Count == 0)
            {
                ctx.LastValue = null;
            }
            else if (names.Count == 1)
            {
                ctx.LastValue = names[0];
            }
            else
            {
                ctx.LastValue = names;
            }
        }
    }

    /// <summary>
    /// Same as IntersectNode but with world-generated names, and the same three result shapes.
    /// </summary>
    public class IntersectAutoNode : AstNode
    {
        private readonly AstNode _obj1Expr;
        private readonly AstNode _obj2Expr;

        public IntersectAutoNode(AstNode obj1Expr, AstNode obj2Expr)
        {
            _obj1Expr = obj1Expr;
            _obj2Expr = obj2Expr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            _obj1Expr.Execute(ctx);
            object? obj1 = ctx.LastValue;

            _obj2Expr.Execute(ctx);
            object? obj2 = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("INTERSEZIONE è disponibile solo nel mondo GeoGebra.");
            }

            // A null list from the world is treated the same as an empty one and yields null.
            List<string> names = geoWorld.CreateUnnamedIntersectionAsync(obj1!, obj2!).GetAwaiter().GetResult();
            if (names == null || names.Count == 0)
            {
                ctx.LastValue = null;
            }
            else if (names.Count == 1)
            {
                ctx.LastValue = names[0];
            }
            else
            {
                ctx.LastValue = names;
            }
        }
    }

    /// <summary>
    /// Creates a midpoint with a caller-chosen name from one argument or from two. When the second
    /// expression is absent, the world receives null for it.
    /// </summary>
    public class MidpointNode : AstNode
    {
        private readonly string _name;
        private readonly AstNode _arg1Expr;
        private readonly AstNode? _arg2Expr;

        /// <summary>
        /// arg2Expr defaults to null, which selects the one-argument form.
        /// </summary>
        public MidpointNode(string name, AstNode arg1Expr, AstNode? arg2Expr = null)
        {
            _name = name;
            _arg1Expr = arg1Expr;
            _arg2Expr = arg2Expr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            _arg1Expr.Execute(ctx);
            object? arg1 = ctx.LastValue;

            // arg2 starts null and is filled only when a second expression exists.
            object? arg2 = null;
            if (_arg2Expr != null)
            {
                _arg2Expr.Execute(ctx);
                arg2 = ctx.LastValue;
            }

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("PUNTOMEDIO è disponibile solo nel mondo GeoGebra.");
            }

            ValidateArgument(arg1!, "primo");
            // Validation of the second argument is skipped when it is null. A second expression
            // that evaluates to null therefore reaches the world exactly like an omitted one.
            if (arg2 != null) ValidateArgument(arg2!, "secondo");

            // Unlike SegmentNode, this node yields the name returned by the world rather than
            // _name.
            string result = geoWorld.CreateMidpointAsync(_name, arg1!, arg2).GetAwaiter().GetResult();
            ctx.LastValue = result;
        }

        /// <summary>
        /// The message mentions a segment, but a segment can only pass this check as its name
        /// string, since only the three point forms are accepted.
        /// </summary>
        private static void ValidateArgument(object arg, string paramName)
        {
            if (arg is string) return;
            if (arg is ValueTuple<double, double>) return;
            if (arg is List<object> l && l.Count == 2) return;

            throw new ArgumentException($"Il {paramName} argomento di PUNTOMEDIO deve essere un punto, coordinata o segmento.");
        }
    }

    /// <summary>
    /// Midpoint of one or two arguments, named by the world. It uses the same
    /// optional-second-argument handling as MidpointNode.
    /// </summary>
    public class MidpointAutoNode : AstNode
    {
        private readonly AstNode _arg1Expr;
        private readonly AstNode? _arg2Expr;

        public MidpointAutoNode(AstNode arg1Expr, AstNode? arg2Expr = null)
        {
            _arg1Expr = arg1Expr;
            _arg2Expr = arg2Expr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            _arg1Expr.Execute(ctx);
            object? arg1 = ctx.LastValue;

            object? arg2 = null;
            if (_arg2Expr != null)
            {
                _arg2Expr.Execute(ctx);
                arg2 = ctx.LastValue;
            }

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("PUNTOMEDIO è disponibile solo nel mondo GeoGebra.");
            }

            ValidateArgument(arg1!, "primo");
            // A null second argument skips validation and is passed on as null.
            if (arg2 != null) ValidateArgument(arg2!, "secondo");

            // The world's returned name is what later commands must use.
            string result = geoWorld.CreateUnnamedMidpointAsync(arg1!, arg2).GetAwaiter().GetResult();
            ctx.LastValue = result;
        }

        private static void ValidateArgument(object arg, string paramName)
        {
            if (arg is string) return;
            if (arg is ValueTuple<double, double>) return;
            if (arg is List<object> l && l.Count == 2) return;

            throw new ArgumentException($"Il {paramName} argomento di PUNTOMEDIO deve essere un punto, coordinata o segmento.");
        }
    }

    /// <summary>
    /// Builds a line with a caller-chosen name through a point and perpendicular to an existing
    /// line or segment. ctx.LastValue receives the name the world returns.
    /// </summary>
    public class PerpendicularNode : AstNode
    {
        private readonly string _name;
        private readonly AstNode _pointExpr;
        private readonly AstNode _lineExpr;

        public PerpendicularNode(string name, AstNode pointExpr, AstNode lineExpr)
        {
            _name = name;
            _pointExpr = pointExpr;
            _lineExpr = lineExpr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            // The point is copied out of ctx.LastValue before the line expression runs and
            // overwrites it.
            _pointExpr.Execute(ctx);
            object? pt = ctx.LastValue;

            _lineExpr.Execute(ctx);
            object? line = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("PERPENDICOLARE è disponibile solo nel mondo GeoGebra.");
            }

            // The point check runs before the line check, so an error in both reports the point
            // first.
            ValidatePoint(pt!);
            ValidateLine(line!);

            // Returns the world's reply instead of _name, so the caller sees whatever name the
            // world assigned.
            string result = geoWorld.CreatePerpendicularLineAsync(_name, pt!, line!).GetAwaiter().GetResult();
            ctx.LastValue = result;
        }

        /// <summary>
        /// The point may be a name, a (double, double) tuple or a two-item list. Null fails every
        /// test.
        /// </summary>
        private static void ValidatePoint(object pt)
        {
            if (pt is string) return;
            if (pt is ValueTuple<double, double>) return;
            if (pt is List<object> l && l.Count == 2) return;

            throw new ArgumentException("Il primo argomento di PERPENDICOLARE deve essere un punto o una coordinata.");
        }

        /// <summary>
        /// Only a string passes, so a coordinate tuple or list given as the line raises
        /// ArgumentException.
        /// </summary>
        private static void ValidateLine(object line)
        {
            if (line is string) return;

            throw new ArgumentException("Il secondo argomento di PERPENDICOLARE deve essere il nome di una retta o segmento (stringa).");
        }
    }

    /// <summary>
    /// Perpendicular through a point to a named line or segment, with the name picked by the world
    /// and stored in ctx.LastValue.
    /// </summary>
    public class PerpendicularAutoNode : AstNode
    {
        private readonly AstNode _pointExpr;
        private readonly AstNode _lineExpr;

        public PerpendicularAutoNode(AstNode pointExpr, AstNode lineExpr)
        {
            _pointExpr = pointExpr;
            _lineExpr = lineExpr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            _pointExpr.Execute(ctx);
            object? pt = ctx.LastValue;

            _lineExpr.Execute(ctx);
            object? line = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("PERPENDICOLARE è disponibile solo nel mondo GeoGebra.");
            }

            ValidatePoint(pt!);
            ValidateLine(line!);

            // The generated name is the handle later commands use for this line.
            string result = geoWorld.CreateUnnamedPerpendicularLineAsync(pt!, line!).GetAwaiter().GetResult();
            ctx.LastValue = result;
        }

        private static void ValidatePoint(object pt)
        {
            if (pt is string) return;
            if (pt is ValueTuple<double, double>) return;
            if (pt is List<object> l && l.Count == 2) return;

            throw new ArgumentException("Il primo argomento di PERPENDICOLARE deve essere un punto o una coordinata.");
        }

        /// <summary>
        /// As in PerpendicularNode, the reference line must be a name string.
        /// </summary>
        private static void ValidateLine(object line)
        {
            if (line is string) return;

            throw new ArgumentException("Il secondo argomento di PERPENDICOLARE deve essere il nome di una retta o segmento (stringa).");
        }
    }

    /// <summary>
    /// Builds a line with a caller-chosen name through a point and parallel to a named line or
    /// segment. It uses the same steps and checks as PerpendicularNode.
    /// </summary>
    public class ParallelNode : AstNode
    {
        private readonly string _name;
        private readonly AstNode _pointExpr;
        private readonly AstNode _lineExpr;

        public ParallelNode(string name, AstNode pointExpr, AstNode lineExpr)
        {
            _name = name;
            _pointExpr = pointExpr;
            _lineExpr = lineExpr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            // The point value is copied before the line expression overwrites ctx.LastValue.
            _pointExpr.Execute(ctx);
            object? pt = ctx.LastValue;

            _lineExpr.Execute(ctx);
            object? line = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("PARALLELA è disponibile solo nel mondo GeoGebra.");
            }

            ValidatePoint(pt!);
            ValidateLine(line!);

            // ctx.LastValue takes the world's reply, not _name.
            string result = geoWorld.CreateParallelLineAsync(_name, pt!, line!).GetAwaiter().GetResult();
            ctx.LastValue = result;
        }

        private static void ValidatePoint(object pt)
        {
            if (pt is string) return;
            if (pt is ValueTuple<double, double>) return;
            if (pt is List<object> l && l.Count == 2) return;

            throw new ArgumentException("Il primo argomento di PARALLELA deve essere un punto o una coordinata.");
        }

        /// <summary>
        /// Only a string name is accepted for the reference line.
        /// </summary>
        private static void ValidateLine(object line)
        {
            if (line is string) return;

            throw new ArgumentException("Il secondo argomento di PARALLELA deve essere il nome di una retta o segmento (stringa).");
        }
    }

    /// <summary>
    /// Parallel through a point to a named line or segment, with the name chosen by the world.
    /// </summary>
    public class ParallelAutoNode : AstNode
    {
        private readonly AstNode _pointExpr;
        private readonly AstNode _lineExpr;

        public ParallelAutoNode(AstNode pointExpr, AstNode lineExpr)
        {
            _pointExpr = pointExpr;
            _lineExpr = lineExpr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            _pointExpr.Execute(ctx);
            object? pt = ctx.LastValue;

            _lineExpr.Execute(ctx);
            object? line = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("PARALLELA è disponibile solo nel mondo GeoGebra.");
            }

            ValidatePoint(pt!);
            ValidateLine(line!);

            // The generated name is left in ctx.LastValue for later commands.
            string result = geoWorld.CreateUnnamedParallelLineAsync(pt!, line!).GetAwaiter().GetResult();
            ctx.LastValue = result;
        }

        private static void ValidatePoint(object pt)
        {
            if (pt is string) return;
            if (pt is ValueTuple<double, double>) return;
            if (pt is List<object> l && l.Count == 2) return;

            throw new ArgumentException("Il primo argomento di PARALLELA deve essere un punto o una coordinata.");
        }

        private static void ValidateLine(object line)
        {
            if (line is string) return;

            throw new ArgumentException("Il secondo argomento di PARALLELA deve essere il nome di una retta o segmento (stringa).");
        }
    }

    /// <summary>
    /// Creates a polygon with a caller-chosen name from any number of vertex expressions.
    /// ctx.LastValue receives the name the world returns.
    /// </summary>
    public class PolygonNode : AstNode
    {
        private readonly string _name;
        private readonly List<AstNode> _vertexExprs;

        public PolygonNode(string name, List<AstNode> vertexExprs)
        {
            _name = name;
            _vertexExprs = vertexExprs;
        }

        public override void Execute(ExecutionContext ctx)
        {
            // Unlike the other nodes, the world is checked before any child runs, so outside
            // GeoGebra no vertex expression is evaluated.
            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("POLIGONO è disponibile solo nel mondo GeoGebra.");
            }

            // Vertices keep the order of _vertexExprs. Each one is evaluated, validated and
            // appended in turn. The first bad vertex throws before the world is called, so this
            // node sends no partial vertex list.
            var vertices = new List<object>();
            foreach (var expr in _vertexExprs)
            {
                expr.Execute(ctx);
                object? v = ctx.LastValue;
                ValidateVertex(v!);
                vertices.Add(v!);
            }

            // The vertex count is not checked here; an empty or two-item list reaches the world
            // unchanged.
            string result = geoWorld.CreatePolygonAsync(_name, vertices).GetAwaiter().GetResult();
            ctx.LastValue = result;
        }

        /// <summary>
        /// Each vertex must be a point name, a (double, double) tuple or a two-item list. Null
        /// fails and throws.
        /// </summary>
        private static void ValidateVertex(object v)
        {
            if (v is string) return;
            if (v is ValueTuple<double, double>) return;
            if (v is List<object> l && l.Count == 2) return;

            throw new ArgumentException("Ogni vertice del POLIGONO deve essere un punto o una coordinata.");
        }
    }

    /// <summary>
    /// Polygon from an ordered list of vertex expressions, named by the world. It uses the same
    /// world-first check as PolygonNode.
    /// </summary>
    public class PolygonAutoNode : AstNode
    {
        private readonly List<AstNode> _vertexExprs;

        public PolygonAutoNode(List<AstNode> vertexExprs)
        {
            _vertexExprs = vertexExprs;
        }

        public override void Execute(ExecutionContext ctx)
        {
            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("POLIGONO è disponibile solo nel mondo GeoGebra.");
            }

            // Vertices are gathered in order and checked one by one. The world is called only if
            // every vertex passes.
            var vertices = new List<object>();
            foreach (var expr in _vertexExprs)
            {
                expr.Execute(ctx);
                object? v = ctx.LastValue;
                ValidateVertex(v!);
                vertices.Add(v!);
            }

            // The generated name becomes ctx.LastValue.
            string result = geoWorld.CreateUnnamedPolygonAsync(vertices).GetAwaiter().GetResult();
            ctx.LastValue = result;
        }

        private static void ValidateVertex(object v)
        {
            if (v is string) return;
            if (v is ValueTuple<double, double>) return;
            if (v is List<object> l && l.Count == 2) return;

            throw new ArgumentException("Ogni vertice del POLIGONO deve essere un punto o una coordinata.");
        }
    }

    /// <summary>
    /// Asks the world for angle bisectors from two or three arguments under a caller-chosen name.
    /// No argument is validated here. The result takes the same shapes as in IntersectNode: null,
    /// one name, or a list.
    /// </summary>
    public class AngleBisectorNode : AstNode
    {
        private readonly string _name;
        private readonly AstNode _arg1Expr;
        private readonly AstNode _arg2Expr;
        /// <summary>
        /// Holds the optional third argument. When it is null, the world receives null in that
        /// position.
        /// </summary>
        private readonly AstNode? _arg3Expr;

        public AngleBisectorNode(string name, AstNode arg1Expr, AstNode arg2Expr, AstNode arg3Expr)
        {
            _name = name;
            _arg1Expr = arg1Expr;
            _arg2Expr = arg2Expr;
            _arg3Expr = arg3Expr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            // The three arguments are read in order, each one before the next child overwrites
            // ctx.LastValue.
            _arg1Expr.Execute(ctx);
            object? arg1 = ctx.LastValue;

            _arg2Expr.Execute(ctx);
            object? arg2 = ctx.LastValue;

            // arg3 stays null unless a third expression exists, which is how the two-argument form
            // reaches the world.
            object? arg3 = null;
            if (_arg3Expr != null)
            {
                _arg3Expr.Execute(ctx);
                arg3 = ctx.LastValue;
            }

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("BISETTRICE è disponibile solo nel mondo GeoGebra.");
            }

            // A null or empty list yields null, a single name yields a string, and several names
            // yield the list itself.
            List<string> names = geoWorld.CreateAngleBisectorAsync(_name, arg1!, arg2!, arg3).GetAwaiter().GetResult();
            if (names == null || names.Count == 0)
            {
                ctx.LastValue = null;
            }
            else if (names.Count == 1)
            {
                ctx.LastValue = names[0];
            }
            else
            {
                ctx.LastValue = names;
            }
        }
    }

    /// <summary>
    /// Angle bisectors from two or three arguments, named by the world. It uses the same optional
    /// third argument and result shapes as AngleBisectorNode.
    /// </summary>
    public class AngleBisectorAutoNode : AstNode
    {
        private readonly AstNode _arg1Expr;
        private readonly AstNode _arg2Expr;
        private readonly AstNode? _arg3Expr;

        public AngleBisectorAutoNode(AstNode arg1Expr, AstNode arg2Expr, AstNode? arg3Expr)
        {
            _arg1Expr = arg1Expr;
            _arg2Expr = arg2Expr;
            _arg3Expr = arg3Expr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            _arg1Expr.Execute(ctx);
            object? arg1 = ctx.LastValue;

            _arg2Expr.Execute(ctx);
            object? arg2 = ctx.LastValue;

            object? arg3 = null;
            if (_arg3Expr != null)
            {
                _arg3Expr.Execute(ctx);
                arg3 = ctx.LastValue;
            }

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("BISETTRICE è disponibile solo nel mondo GeoGebra.");
            }

            // The world's names are reduced to null, one string or the full list, matching the
            // named form.
            List<string> names = geoWorld.CreateUnnamedAngleBisectorAsync(arg1!, arg2!, arg3).GetAwaiter().GetResult();
            if (names == null || names.Count == 0)
            {
                ctx.LastValue = null;
            }
            else if (names.Count == 1)
            {
                ctx.LastValue = names[0];
            }
            else
            {
                ctx.LastValue = names;
            }
        }
    }

    /// <summary>
    /// Asks the world for the bisectors of two objects under a caller-chosen name, with no argument
    /// validation. It yields null, one name or a list, like the other multi-result nodes.
    /// </summary>
    public class LineBisectorNode : AstNode
    {
        private readonly string _name;
        private readonly AstNode _arg1Expr;
        private readonly AstNode _arg2Expr;

        public LineBisectorNode(string name, AstNode arg1Expr, AstNode arg2Expr)
        {
            _name = name;
            _arg1Expr = arg1Expr;
            _arg2Expr = arg2Expr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            // Both values are read out of ctx.LastValue in order, the first before the second
            // child overwrites it.
            _arg1Expr.Execute(ctx);
            object? arg1 = ctx.LastValue;

            _arg2Expr.Execute(ctx);
            object? arg2 = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("BISETTRICERETTE è disponibile solo nel mondo GeoGebra.");
            }

            // The result is collapsed to null for no names, a string for one, or the List<string>
            // for several.
            List<string> names = geoWorld.CreateLineBisectorAsync(_name, arg1!, arg2!).GetAwaiter().GetResult();
            if (names == null || names.Count == 0)
            {
                ctx.LastValue = null;
            }
            else if (names.Count == 1)
            {
                ctx.LastValue = names[0];
            }
            else
            {
                ctx.LastValue = names;
            }
        }
    }

    /// <summary>
    /// Bisectors of two objects with names chosen by the world, with the same three result shapes
    /// as LineBisectorNode.
    /// </summary>
    public class LineBisectorAutoNode : AstNode
    {
        private readonly AstNode _arg1Expr;
        private readonly AstNode _arg2Expr;

        public LineBisectorAutoNode(AstNode arg1Expr, AstNode arg2Expr)
        {
            _arg1Expr = arg1Expr;
            _arg2Expr = arg2Expr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            _arg1Expr.Execute(ctx);
            object? arg1 = ctx.LastValue;

            _arg2Expr.Execute(ctx);
            object? arg2 = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("BISETTRICERETTE è disponibile solo nel mondo GeoGebra.");
            }

            // A null list is treated like an empty one. One name is unwrapped to a string, and two
            // or more stay a list.
            List<string> names = geoWorld.CreateUnnamedLineBisectorAsync(arg1!, arg2!).GetAwaiter().GetResult();
            if (names == null || names.Count == 0)
            {
                ctx.LastValue = null;
            }
            else if (names.Count == 1)
            {
                ctx.LastValue = names[0];
            }
            else
            {
                ctx.LastValue = names;
            }
        }
    }
}
