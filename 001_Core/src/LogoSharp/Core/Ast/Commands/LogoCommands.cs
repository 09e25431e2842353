/*
 * Command nodes for turtle graphics, plus a screen clear. Each node first evaluates its argument
 * expression, if it has one. It then converts the value left in ctx.LastValue with Convert and
 * forwards it to ctx.Turtle, throwing InvalidOperationException when the context has no turtle.
 * Moves, turns, position, heading, visibility and home set ctx.HasGraphicsChanged after calling
 * the turtle; pen up, pen down and pen colour leave that flag untouched. Clearing needs only a
 * world, not a turtle.
 */
using System;
using System.Collections.Generic;
using LogoSharp.Core.Runtime;
using LogoSharp.Core.Abstractions;

namespace LogoSharp.Core.Ast.Commands;

public class ForwardNode: AstNode
{
    private readonly AstNode _distanceExpr;

    public ForwardNode(AstNode distanceExpr)
    {
        _distanceExpr = distanceExpr;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _distanceExpr.Execute(ctx);
        // The value is converted before the turtle check, so a non-numeric argument fails with
        // Convert's exception even when no turtle exists. A null value converts to 0.
        double distance = Convert.ToDouble(ctx.LastValue);
        if (ctx.Turtle != null)
        {
            ctx.Turtle.Forward(distance);
            ctx.HasGraphicsChanged = true;
        }
        else
        {
            throw new InvalidOperationException("Il comando FORWARD / AVANTI può essere eseguito solo in un contesto con supporto Tartaruga (ITurtleWorld).");
        }
    }
}

public class RightNode : AstNode
{
    private readonly AstNode _angleExpr;

    public RightNode(AstNode angleExpr)
    {
        _angleExpr = angleExpr;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _angleExpr.Execute(ctx);
        // Here the conversion happens only after the turtle check, so a missing turtle is reported
        // before a bad argument.
        if (ctx.Turtle != null)
        {
            double angle = Convert.ToDouble(ctx.LastValue);
            ctx.Turtle.TurnRight(angle);
            ctx.HasGraphicsChanged = true;
        }
        else
        {
            throw new InvalidOperationException("RIGHT / DESTRA richiede un contesto ITurtleWorld.");
        }
    }
}

public class LeftNode: AstNode
{
    private readonly AstNode _angleExpr;

    public LeftNode(AstNode angleExpr)
    {
        _angleExpr = angleExpr;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _angleExpr.Execute(ctx);
        // Same ordering as the right turn: the turtle is checked first, then the angle is
        // converted.
        if (ctx.Turtle != null)
        {
            double angle = Convert.ToDouble(ctx.LastValue);
            ctx.Turtle.TurnLeft(angle);
            ctx.HasGraphicsChanged = true;
        }
        else
        {
            throw new InvalidOperationException("LEFT / SINISTRA richiede un contesto ITurtleWorld.");
        }
    }
}

public class PenUpNode : AstNode
{
    public override void Execute(ExecutionContext ctx)
    {
        if (ctx.Turtle != null)
        {
            ctx.Turtle.PenUp();
        }
        else
        {
            throw new InvalidOperationException("PENUP / SU richiede un contesto ITurtleWorld.");
        }
    }
}

public class PenDownNode : AstNode
{
    public override void Execute(ExecutionContext ctx)
    {
        if (ctx.Turtle != null)
        {
            ctx.Turtle.PenDown();
        }
        else
        {
            throw new InvalidOperationException("PENDOWN / GIU richiede un contesto ITurtleWorld.");
        }
    }
}

public class SetPenColorNode : AstNode
{
    private readonly AstNode _colorExpr;

    public SetPenColorNode(AstNode colorExpr)
    {
        _colorExpr = colorExpr;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _colorExpr.Execute(ctx);
        if (ctx.Turtle != null)
        {
            // Convert.ToInt32 rounds a real number to the nearest integer, with halves going to
            // the even value: 2.5 gives 2 and 3.5 gives 4.
            int colorCode = Convert.ToInt32(ctx.LastValue);
            ctx.Turtle.SetPenColor(colorCode);
        }
        else
        {
            throw new InvalidOperationException("SETPENCOLOR richiede un contesto ITurtleWorld.");
        }
    }
}

public class ShowPosNode : AstNode
{
    public override void Execute(ExecutionContext ctx)
    {
        if (ctx.Turtle != null)
        {
            ctx.Turtle.ShowTurtle();
            ctx.HasGraphicsChanged = true;
        }
        else
        {
            throw new InvalidOperationException("SHOWTURTLE richiede un contesto ITurtleWorld.");
        }
    }
}

public class HidePosNode : AstNode
{
    public override void Execute(ExecutionContext ctx)
    {
        if (ctx.Turtle != null)
        {
            ctx.Turtle.HideTurtle();
            ctx.HasGraphicsChanged = true;
        }
        else
        {
            throw new InvalidOperationException("HIDETURTLE richiede un contesto ITurtleWorld.");
        }
    }
}

public class SetPosNode : AstNode
{
    private readonly AstNode _listNode;

    public SetPosNode(AstNode listNode)
    {
        _listNode = listNode;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _listNode.Execute(ctx);
        // The argument must be a List<object> with exactly two items, so [10 20] gives x = 10 and
        // y = 20. A list of any other length, or a value that is not a list, throws
        // ArgumentException.
        if (ctx.LastValue is List<object> coords && coords.Count == 2)
        {
            // The items go through Convert, so any convertible value is accepted here, not only
            // doubles.
            double x = Convert.ToDouble(coords[0]);
            double y = Convert.ToDouble(coords[1]);
            // The list shape is checked before the turtle, so a malformed list reports
            // ArgumentException even when there is no turtle.
            if (ctx.Turtle != null)
            {
                ctx.Turtle.SetPosition(x, y);
                ctx.HasGraphicsChanged = true;
            }
            else
            {
                throw new InvalidOperationException("SETPOS richiede un contesto ITurtleWorld.");
            }
        }
        else
        {
            throw new ArgumentException("SETPOS richiede una lista con due coordinate: [x y]");
        }
    }
}

public class SetHeadingNode : AstNode
{
    private readonly AstNode _angleExpr;

    public SetHeadingNode(AstNode expr)
    {
        _angleExpr = expr;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _angleExpr.Execute(ctx);
        if (ctx.Turtle != null)
        {
            // The heading is an absolute angle in degrees, unlike the relative turns above.
            double angle = Convert.ToDouble(ctx.LastValue);
            ctx.Turtle.SetHeading(angle);
            ctx.HasGraphicsChanged = true;
        }
        else
        {
            throw new InvalidOperationException("SETHEADING richiede un contesto ITurtleWorld.");
        }
    }
}

public class HomeNode : AstNode
{
    public override void Execute(ExecutionContext ctx)
    {
        if (ctx.Turtle != null)
        {
            ctx.Turtle.Home();
            ctx.HasGraphicsChanged = true;
        }
        else
        {
            throw new InvalidOperationException("HOME richiede un contesto ITurtleWorld.");
        }
    }
}

public class ClearScreenNode : AstNode
{
    public override void Execute(ExecutionContext ctx)
    {
        // This checks World instead of Turtle, so clearing is not limited to a turtle context.
        if (ctx.World != null)
        {
            ctx.World.Clear();
            ctx.HasGraphicsChanged = true;
        }
        else
        {
            throw new InvalidOperationException("CLEARSCREEN richiede un mondo grafico attivo.");
        }
    }
}
