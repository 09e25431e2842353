/*
 * AST nodes for GeoGebra measurement queries: distance, area, slope and angle. Each Execute runs
 * its operand expressions in order and reads each result from ctx.LastValue straight after that
 * expression runs. If the context's world is a GeoGebra world, the node blocks on the matching
 * async query and writes the number back to ctx.LastValue for the enclosing expression. Operands
 * are evaluated before the world is checked, so their side effects still happen when the node then
 * throws InvalidOperationException.
 */
using System;
using LogoSharp.Core.Abstractions;
using LogoSharp.Core.Runtime;

namespace LogoSharp.Core.Ast.Commands;

public class GetDistanceNode : AstNode
{
    private readonly AstNode _objExpr1;
    private readonly AstNode _objExpr2;

    public GetDistanceNode(AstNode objExpr1, AstNode objExpr2)
    {
        _objExpr1 = objExpr1;
        _objExpr2 = objExpr2;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _objExpr1.Execute(ctx);
        // The value must be captured here, because evaluating the second operand overwrites
        // LastValue.
        object o1 = ctx.LastValue;

        _objExpr2.Execute(ctx);
        object o2 = ctx.LastValue;

        if (ctx.World is IGeoGebraWorld ggb)
        {
            // The async query is blocked on synchronously because Execute is void. Names and
            // coordinate values pass as they are; null operands become an empty name.
            double dist = ggb.GetDistanceAsync(o1 ?? string.Empty, o2 ?? string.Empty).GetAwaiter().GetResult();
            ctx.LastValue = dist;
        }
        else
        {
            throw new InvalidOperationException("DISTANZA può essere usata solo nel mondo GeoGebra.");
        }
    }
}

public class GetAreaNode : AstNode
{
    private readonly AstNode _objExpr;

    public GetAreaNode(AstNode objExpr)
    {
        _objExpr = objExpr;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _objExpr.Execute(ctx);
        object o = ctx.LastValue;

        if (ctx.World is IGeoGebraWorld ggb)
        {
            // Unlike distance, the operand is turned into a string, so a value 3 is sent as the
            // name "3" and null becomes an empty name.
            double area = ggb.GetAreaAsync(o?.ToString() ?? string.Empty).GetAwaiter().GetResult();
            ctx.LastValue = area;
        }
        else
        {
            throw new InvalidOperationException("AREA può essere usata solo nel mondo GeoGebra.");
        }
    }
}

public class GetSlopeNode : AstNode
{
    private readonly AstNode _objExpr;

    public GetSlopeNode(AstNode objExpr)
    {
        _objExpr = objExpr;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _objExpr.Execute(ctx);
        object o = ctx.LastValue;

        if (ctx.World is IGeoGebraWorld ggb)
        {
            // The operand gets the same string conversion as in area.
            double slope = ggb.GetSlopeAsync(o?.ToString() ?? string.Empty).GetAwaiter().GetResult();
            ctx.LastValue = slope;
        }
        else
        {
            throw new InvalidOperationException("PENDENZA può essere usata solo nel mondo GeoGebra.");
        }
    }
}

public class GetAngleNode : AstNode
{
    private readonly AstNode _arg1;
    private readonly AstNode _arg2;
    /// <summary>
    /// The third argument is optional, and it is only evaluated when present.
    /// </summary>
    private readonly AstNode? _arg3;

    public GetAngleNode(AstNode arg1, AstNode arg2, AstNode? arg3 = null)
    {
        _arg1 = arg1;
        _arg2 = arg2;
        _arg3 = arg3;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _arg1.Execute(ctx);
        object o1 = ctx.LastValue;

        _arg2.Execute(ctx);
        object o2 = ctx.LastValue;

        // With only two operands, null is passed as the third argument to GetAngleAsync.
        object? o3 = null;
        if (_arg3 != null)
        {
            _arg3.Execute(ctx);
            o3 = ctx.LastValue;
        }

        if (ctx.World is IGeoGebraWorld ggb)
        {
            // As with distance, the raw operand values are passed without converting them to
            // strings.
            double angle = ggb.GetAngleAsync(o1, o2, o3!).GetAwaiter().GetResult();
            ctx.LastValue = angle;
        }
        else
        {
            throw new InvalidOperationException("ANGOLO può essere usato solo nel mondo GeoGebra.");
        }
    }
}
