/*
 * Runs point and object commands against a world that implements IGeoGebraWorld. Each node first
 * evaluates its child expression and reads the result from ctx.LastValue. It then calls the
 * world's async method and blocks on it with GetAwaiter().GetResult(), so the interpreter stays
 * synchronous and the world's exceptions come through unwrapped. Coordinates move between nodes in
 * one of two shapes: a (double, double) tuple, which the CoordsNode subclasses produce, or a
 * two-item List<object>, which GetCoordNode returns. Both point commands accept either shape.
 * Every node except PointAutoNode throws InvalidOperationException when the world is not a
 * GeoGebra world.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LogoSharp.Core.Abstractions;
using LogoSharp.Core.Runtime;

namespace LogoSharp.Core.Ast.Commands
{
    /// <summary>
    /// Creates a point under a fixed name and leaves that name in LastValue, so a later expression
    /// can use it.
    /// </summary>
    public class PointNode : AstNode
    {
        private readonly string _name;
        private readonly AstNode _coordsExpr;

        public PointNode(string name, AstNode coordsExpr)
        {
            _name = name;
            _coordsExpr = coordsExpr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            // The coordinate expression runs before the world check, so its side effects happen
            // even when the command then fails for the wrong world.
            _coordsExpr.Execute(ctx);
            var val = ctx.LastValue;

            if (ctx.World is not IGeoGebraWorld geoWorld)
            {
                throw new InvalidOperationException("POINT è disponibile solo nel mondo GeoGebra.");
            }

            double x, y;
            // A tuple comes from a CoordsNode. A list such as [3 4] is converted item by item with
            // the invariant culture, so a string item "2.5" reads as 2.5 whatever the machine's
            // locale.
            if (val is ValueTuple<double, double> tuple)
            {
                x = tuple.Item1;
                y = tuple.Item2;
            }
            else if (val is List<object> list && list.Count == 2)
            {
                x = Convert.ToDouble(list[0], CultureInfo.InvariantCulture);
                y = Convert.ToDouble(list[1], CultureInfo.InvariantCulture);
            }
            else
            {
                // Null, non-list values and lists of any length other than two all end up here.
                throw new ArgumentException("POINT richiede una tupla (x, y) o una lista [x y].");
            }

            // Blocks until the world has created the point, so the next node sees the point
            // already in place.
            geoWorld.CreatePointAsync(_name, x, y).GetAwaiter().GetResult();
            ctx.LastValue = _name;
        }
    }

    /// <summary>
    /// Creates a point whose name the world chooses, or moves the turtle to the coordinates when
    /// the world is not a GeoGebra world.
    /// </summary>
    public class PointAutoNode : AstNode
    {
        private readonly AstNode _coordsExpr;

        public PointAutoNode(AstNode coordsExpr)
        {
            _coordsExpr = coordsExpr;
        }

        public override void Execute(ExecutionContext ctx)
        {
            _coordsExpr.Execute(ctx);
            var val = ctx.LastValue;

            double x = 0.0, y = 0.0;
            bool isValidCoords = false;

            if (val is ValueTuple<double, double> tuple)
            {
                x = tuple.Item1;
                y = tuple.Item2;
                isValidCoords = true;
            }
            else if (val is List<object> list && list.Count == 2)
            {
                x = Convert.ToDouble(list[0], CultureInfo.InvariantCulture);
                y = Convert.ToDouble(list[1], CultureInfo.InvariantCulture);
                isValidCoords = true;
            }

            // Validation comes before the world check, so bad coordinates fail the same way in
            // both worlds.
            if (!isValidCoords)
            {
                throw new ArgumentException("POINT automatico richiede una lista [x y] o una coppia di coordinate.");
            }

            if (ctx.World is IGeoGebraWorld geoWorld)
            {
                string autoName = geoWorld.CreateUnnamedPointAsync(x, y).GetAwaiter().GetResult();
                ctx.LastValue = autoName;
            }
            else
            {
                // If ctx.Turtle is null, nothing moves. In both cases LastValue is set to null,
                // not to a name.
                ctx.Turtle?.SetPosition(x, y);
                ctx.LastValue = null;
            }
        }
    }

    /// <summary>
    /// Base class with no members of its own; each subclass supplies Execute.
    /// </summary>
    public abstract class CoordsNode : AstNode
    {
        // Restituisce direttamente la tupla per le coordinate
    }

    public class CoordsNodeXY : CoordsNode
    {
        private readonly AstNode _x;
        private readonly AstNode _y;

        public CoordsNodeXY(AstNode x, AstNode y) { _x = x; _y = y; }

        public override void Execute(ExecutionContext ctx)
        {
            // x is converted and kept in a local before y runs, because evaluating y overwrites
            // LastValue. Children yielding 3 and "4" give (3.0, 4.0).
            _x.Execute(ctx);
            double xVal = Convert.ToDouble(ctx.LastValue, CultureInfo.InvariantCulture);
            _y.Execute(ctx);
            double yVal = Convert.ToDouble(ctx.LastValue, CultureInfo.InvariantCulture);
            ctx.LastValue = (xVal, yVal);
        }
    }

    public class CoordsNodeList : CoordsNode
    {
        private readonly AstNode _listNode;

        public CoordsNodeList(AstNode listNode) { _listNode = listNode; }

        public override void Execute(ExecutionContext ctx)
        {
            _listNode.Execute(ctx);
            // The as-cast turns any non-list result into null, so numbers, strings and
            // wrong-length lists all reach the ArgumentException.
            var coordsList = ctx.LastValue as List<object>;
            if (coordsList != null && coordsList.Count == 2)
            {
                double x = Convert.ToDouble(coordsList[0], CultureInfo.InvariantCulture);
                double y = Convert.ToDouble(coordsList[1], CultureInfo.InvariantCulture);
                ctx.LastValue = (x, y);
            }
            else
            {
                throw new ArgumentException("La lista per le coordinate deve essere nel formato [x y].");
            }
        }
    }

    public class GetXNode : AstNode
    {
        private readonly AstNode _nameExpr;

        public GetXNode(AstNode nameExpr) { _nameExpr = nameExpr; }

        public override void Execute(ExecutionContext ctx)
        {
            _nameExpr.Execute(ctx);
            // A null result becomes an empty name, which is still passed to the world.
            string name = ctx.LastValue?.ToString() ?? string.Empty;
            if (ctx.World is IGeoGebraWorld geoWorld)
            {
                double x = geoWorld.GetXAsync(name).GetAwaiter().GetResult();
                ctx.LastValue = x;
            }
            else
            {
                throw new InvalidOperationException("GETX è disponibile solo nel mondo GeoGebra.");
            }
        }
    }

    /// <summary>
    /// Follows the same steps as GetXNode but stores the y coordinate.
    /// </summary>
    public class GetYNode : AstNode
    {
        private readonly AstNode _nameExpr;

        public GetYNode(AstNode nameExpr) { _nameExpr = nameExpr; }

        public override void Execute(ExecutionContext ctx)
        {
            _nameExpr.Execute(ctx);
            string name = ctx.LastValue?.ToString() ?? string.Empty;
            if (ctx.World is IGeoGebraWorld geoWorld)
            {
                double y = geoWorld.GetYAsync(name).GetAwaiter().GetResult();
                ctx.LastValue = y;
            }
            else
            {
                throw new InvalidOperationException("GETY è disponibile solo nel mondo GeoGebra.");
            }
        }
    }

    public class GetCoordNode : AstNode
    {
        private readonly AstNode _nameExpr;

        public GetCoordNode(AstNode nameExpr) { _nameExpr = nameExpr; }

        public override void Execute(ExecutionContext ctx)
        {
            _nameExpr.Execute(ctx);
            string name = ctx.LastValue?.ToString() ?? string.Empty;
            if (ctx.World is IGeoGebraWorld geoWorld)
            {
                var (x, y) = geoWorld.GetCoordsAsync(name).GetAwaiter().GetResult();
                // The pair goes back as a two-item list, a shape that PointNode, PointAutoNode and
                // CoordsNodeList accept again as coordinates.
                ctx.LastValue = new List<object> { x, y };
            }
            else
            {
                throw new InvalidOperationException("GETCOORD è disponibile solo nel mondo GeoGebra.");
            }
        }
    }

    public class RemoveObjectNode : AstNode
    {
        private readonly AstNode _nameExpr;

        public RemoveObjectNode(AstNode nameExpr) { _nameExpr = nameExpr; }

        public override void Execute(ExecutionContext ctx)
        {
            _nameExpr.Execute(ctx);
            string name = ctx.LastValue?.ToString() ?? string.Empty;
            if (ctx.World is IGeoGebraWorld geoWorld)
            {
                geoWorld.DeleteObjectAsync(name).GetAwaiter().GetResult();
            }
            else
            {
                throw new InvalidOperationException("REMOVEOBJECT può essere usato solo nel mondo GeoGebra.");
            }
            // Reached only after a successful delete, because the else branch throws.
            ctx.LastValue = null;
        }
    }

    /// <summary>
    /// Takes no argument, clears every object through the GeoGebra world and leaves LastValue null.
    /// </summary>
    public class ClearAllNode : AstNode
    {
        public override void Execute(ExecutionContext ctx)
        {
            if (ctx.World is IGeoGebraWorld geoWorld)
            {
                geoWorld.ClearAllAsync().GetAwaiter().GetResult();
            }
            else
            {
                throw new InvalidOperationException("CLEARALL è disponibile solo nel mondo GeoGebra.");
            }
            ctx.LastValue = null;
        }
    }
}
