/*
 * Basic expression nodes: number and string literals, negation, variable reads and MAKE
 * assignment, all passing values through ctx.LastValue. Variable reads turn numeric strings into
 * doubles. MakeNode stores whatever value its expression left, and when ctx.Cantor is set it also
 * adds that value as a point if the value is numeric.
 */
using System;
using System.Globalization;
using LogoSharp.Core.Runtime;
using LogoSharp.Core.Abstractions;

namespace LogoSharp.Core.Ast.Expressions;

public class NumberNode : AstNode
{
    private readonly double _value;

    public NumberNode(double value)
    {
        _value = value;
    }

    public override void Execute(ExecutionContext ctx)
    {
        ctx.LastValue = _value;
    }
}

public class NegateNode : AstNode
{
    private readonly AstNode _inner;

    public NegateNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        // This conversion uses the invariant culture, so a string "2.5" negates to -2.5 on any
        // locale.
        ctx.LastValue = -Convert.ToDouble(ctx.LastValue, CultureInfo.InvariantCulture);
    }
}

public class VariableNode : AstNode
{
    public string Name { get; }

    public VariableNode(string name)
    {
        Name = name;
    }

    public override void Execute(ExecutionContext ctx)
    {
        var val = ctx.GetVariable(Name);
        // NumberStyles.Any with the invariant culture accepts forms such as " 12 ", "1e3" or
        // "1,000" (read as 1000). Any other value, including non-numeric strings and null, passes
        // through unchanged.
        if (val is string strVal && double.TryParse(strVal, NumberStyles.Any, CultureInfo.InvariantCulture, out double parsed))
        {
            ctx.LastValue = parsed;
        }
        else
        {
            ctx.LastValue = val;
        }
    }
}

public class StringNode : AstNode
{
    public string Value { get; }

    public StringNode(string value)
    {
        Value = value;
    }

    public override void Execute(ExecutionContext ctx)
    {
        ctx.LastValue = Value;
    }
}

public class MakeNode : AstNode
{
    private readonly string _name;
    private readonly AstNode _valueExpr;

    public MakeNode(string name, AstNode expr)
    {
        _name = name;
        _valueExpr = expr;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _valueExpr.Execute(ctx);
        // The value is kept in a local before ResetReturning and SetVariable run.
        var val = ctx.LastValue;
        ctx.ResetReturning();
        ctx.SetVariable(_name, val);
        
        // Only numeric values become points: a double or int directly, or any other value whose
        // ToString parses under the invariant culture. So "42" adds 42, while a word or a list
        // adds nothing.
        if (ctx.Cantor != null && val != null)
        {
            if (val is double doubleVal)
            {
                ctx.Cantor.AddPoint(doubleVal);
                ctx.HasGraphicsChanged = true;
            }
            else if (val is int intVal)
            {
                ctx.Cantor.AddPoint((double)intVal);
                ctx.HasGraphicsChanged = true;
            }
            else if (double.TryParse(val.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out double parsedVal))
            {
                ctx.Cantor.AddPoint(parsedVal);
                ctx.HasGraphicsChanged = true;
            }
        }
    }
}
