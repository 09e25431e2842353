using System;
using LogoSharp.Core.Runtime;

namespace LogoSharp.Core.Ast.Expressions;

public class DifferenceNode : AstNode
{
    private readonly AstNode _left;
    private readonly AstNode _right;

    public DifferenceNode(AstNode left, AstNode right)
    {
        _left = left;
        _right = right;
    }

    /// <summary>
    /// The left child runs and is copied to a local before the right child runs, because both write
    /// to the same LastValue slot. Left 10 and right 4 give 6, recorded as "sub" with 10, 4 and 6.
    /// </summary>
    public override void Execute(ExecutionContext ctx)
    {
        _left.Execute(ctx);
        double valLeft = Convert.ToDouble(ctx.LastValue);

        _right.Execute(ctx);
        double valRight = Convert.ToDouble(ctx.LastValue);

        double result = valLeft - valRight;
        ctx.LastValue = result;
        // Recording happens only after LastValue already holds the result, and HasGraphicsChanged
        // is raised together with each recorded operation.
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("sub", valLeft, valRight, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class ProductNode : AstNode
{
    private readonly AstNode _left;
    private readonly AstNode _right;

    public ProductNode(AstNode left, AstNode right)
    {
        _left = left;
        _right = right;
    }

    /// <summary>
    /// Left 3 and right 4 give 12, recorded under "mul".
    /// </summary>
    public override void Execute(ExecutionContext ctx)
    {
        _left.Execute(ctx);
        double valLeft = Convert.ToDouble(ctx.LastValue);

        _right.Execute(ctx);
        double valRight = Convert.ToDouble(ctx.LastValue);

        double result = valLeft * valRight;
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("mul", valLeft, valRight, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class QuotientNode : AstNode
{
    private readonly AstNode _left;
    private readonly AstNode _right;

    public QuotientNode(AstNode left, AstNode right)
    {
        _left = left;
        _right = right;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _left.Execute(ctx);
        double valLeft = Convert.ToDouble(ctx.LastValue);

        _right.Execute(ctx);
        double valRight = Convert.ToDouble(ctx.LastValue);

        // Divisors whose magnitude is below 1e-12 count as zero, so 5 divided by 1e-13 throws
        // instead of returning a huge number.
        if (Math.Abs(valRight) < 1e-12) throw new DivideByZeroException("Errore LOGO: Divisione per zero non consentita.");
        double result = valLeft / valRight;
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("div", valLeft, valRight, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class RemainderNode : AstNode
{
    private readonly AstNode _left;
    private readonly AstNode _right;

    public RemainderNode(AstNode left, AstNode right)
    {
        _left = left;
        _right = right;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _left.Execute(ctx);
        double valLeft = Convert.ToDouble(ctx.LastValue);

        _right.Execute(ctx);
        double valRight = Convert.ToDouble(ctx.LastValue);

        if (Math.Abs(valRight) < 1e-12) throw new DivideByZeroException("Errore LOGO: Modulo per zero non consentito.");
        // The C# % operator keeps the sign of the dividend and works on fractions: -7 mod 3 gives
        // -1, and 7.5 mod 2 gives 1.5.
        double result = valLeft % valRight;
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("mod", valLeft, valRight, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class PowerNode : AstNode
{
    private readonly AstNode _left;
    private readonly AstNode _right;

    public PowerNode(AstNode left, AstNode right)
    {
        _left = left;
        _right = right;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _left.Execute(ctx);
        double valLeft = Convert.ToDouble(ctx.LastValue);

        _right.Execute(ctx);
        double valRight = Convert.ToDouble(ctx.LastValue);

        // Math.Pow returns NaN or infinity instead of throwing: -8 to the power 1/3 gives NaN, and
        // 0 to the power -1 gives positive infinity. These values are stored as they are.
        double result = Math.Pow(valLeft, valRight);
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("pow", valLeft, valRight, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class MinusNode : AstNode
{
    private readonly AstNode _inner;

    public MinusNode(AstNode inner)
    {
        _inner = inner;
    }

    /// <summary>
    /// Plain unary minus, with no Cantor recording.
    /// </summary>
    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        ctx.LastValue = -Convert.ToDouble(ctx.LastValue);
    }
}

public class FactorialNode : AstNode
{
    private readonly AstNode _inner;

    public FactorialNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        // Convert.ToInt32 rounds a double to the nearest integer with ties to even, so 4.5 becomes
        // 4 and 5.5 becomes 6 before the loop.
        int val = Convert.ToInt32(ctx.LastValue);
        if (val < 0) throw new ArgumentException("Errore LOGO: Il fattoriale non è definito per numeri negativi.");
        double result = 1;
        // The product is kept as a double, so large inputs grow to infinity instead of wrapping.
        // An input of 5 multiplies 5*4*3*2*1 = 120, and 0 skips the loop and yields 1.
        for (int i = val; i >= 1; i--) result *= i;
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            // Unary operations pass 0 as the unused second operand.
            ctx.Cantor.AddOperation("factorial", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class LogNode : AstNode
{
    private readonly AstNode _left;
    private readonly AstNode _right;

    public LogNode(AstNode left, AstNode right)
    {
        _left = left;
        _right = right;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _left.Execute(ctx);
        double valLeft = Convert.ToDouble(ctx.LastValue);

        _right.Execute(ctx);
        double valRight = Convert.ToDouble(ctx.LastValue);

        // The left operand is the base and the right one is the argument. A base within 1e-12 of 1
        // is refused because its natural log would be almost zero.
        if (valLeft <= 0.0 || Math.Abs(valLeft - 1.0) < 1e-12) throw new ArgumentException("Errore LOGO: La base del logaritmo deve essere maggiore di 0 e diversa da 1.");
        if (valRight <= 0.0) throw new ArgumentException("Errore LOGO: L'argomento del logaritmo deve essere maggiore di 0.");
        // Change of base: base 2 and argument 8 give ln 8 / ln 2 = 3.
        double result = Math.Log(valRight) / Math.Log(valLeft);
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("log", valLeft, valRight, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class Log_nNode : AstNode
{
    private readonly AstNode _inner;

    public Log_nNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        // Zero is refused along with negatives, because Math.Log(0) would give negative infinity.
        if (val <= 0.0) throw new ArgumentException("Errore LOGO: L'argomento del logaritmo naturale deve essere maggiore di 0.");
        double result = Math.Log(val);
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("ln", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class SqrtNode : AstNode
{
    private readonly AstNode _inner;

    public SqrtNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        if (val < 0.0) throw new ArgumentException("Errore LOGO: Impossibile calcolare la radice quadrata di un numero negativo.");
        double result = Math.Sqrt(val);
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("sqrt", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class Sqrt_nNode : AstNode
{
    private readonly AstNode _left;
    private readonly AstNode _right;

    public Sqrt_nNode(AstNode left, AstNode right)
    {
        _left = left;
        _right = right;
    }

    /// <summary>
    /// The left child is the root index and the right child is the radicand, so index 3 of 27 gives
    /// 3.
    /// </summary>
    public override void Execute(ExecutionContext ctx)
    {
        _left.Execute(ctx);
        double idx = Convert.ToDouble(ctx.LastValue);

        _right.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);

        if (Math.Abs(idx) < 1e-12) throw new DivideByZeroException("Errore LOGO: L'indice della radice non può essere zero.");
        // Only an even whole-number index is refused for a negative radicand; an odd or fractional
        // index goes on.
        if (val < 0.0 && (idx % 2.0 == 0.0)) throw new ArgumentException("Errore LOGO: Radice ad indice pari di un numero negativo non consentita.");
        // A negative radicand is rooted by its magnitude and the sign is put back. Index 3 of -8
        // gives -Math.Pow(8, 1/3), about -2, where Math.Pow alone would return NaN.
        double result = val < 0.0 ? -Math.Pow(-val, 1.0 / idx) : Math.Pow(val, 1.0 / idx);
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            // Recorded with the index first and the radicand second, in the order they were
            // evaluated.
            ctx.Cantor.AddOperation("root_n", idx, val, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class RandomNode : AstNode
{
    private readonly AstNode _inner;
    /// <summary>
    /// One generator shared by every RandomNode instance.
    /// </summary>
    private static readonly Random _random = new Random();

    public RandomNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        int maxValue = Convert.ToInt32(ctx.LastValue);
        if (maxValue <= 0) throw new ArgumentException("Errore LOGO: Il valore massimo per RANDOM deve essere maggiore di 0.");

        // The upper bound of Next is exclusive, so adding 1 makes maxValue itself reachable: 6
        // yields a whole number from 0 to 6, stored as a double.
        ctx.LastValue = (double)_random.Next(0, maxValue + 1);
    }
}

public class AbsNode : AstNode
{
    private readonly AstNode _inner;

    public AbsNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        ctx.LastValue = Math.Abs(val);
    }
}

public class RoundNode : AstNode
{
    private readonly AstNode _inner;

    public RoundNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        // AwayFromZero rounds halves outward, so 2.5 gives 3 and -2.5 gives -3, where Math.Round's
        // default would give 2 and -2.
        ctx.LastValue = Math.Round(val, MidpointRounding.AwayFromZero);
    }
}

public class CeilingNode : AstNode
{
    private readonly AstNode _inner;

    public CeilingNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        // Rounds toward positive infinity: -1.5 gives -1 and 1.2 gives 2.
        ctx.LastValue = Math.Ceiling(val);
    }
}

public class IntNode : AstNode
{
    private readonly AstNode _inner;

    public IntNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        // For example, -3.7 gives -3, where flooring would give -4.
        double val = Convert.ToDouble(ctx.LastValue);
        // In LOGO, INT troncava decimali indipendentemente dal segno
        ctx.LastValue = Math.Truncate(val);
    }
}

public class SinNode : AstNode
{
    private readonly AstNode _inner;

    public SinNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        // The input is in degrees, so 30 gives about 0.5.
        double result = Math.Sin(val * Math.PI / 180.0);
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("sin", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class CosNode : AstNode
{
    private readonly AstNode _inner;

    public CosNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        // The input is in degrees, so 60 gives about 0.5.
        double result = Math.Cos(val * Math.PI / 180.0);
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("cos", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class TanNode : AstNode
{
    private readonly AstNode _inner;

    public TanNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        double radians = val * Math.PI / 180.0;
        // The test is on the cosine, not on the degree value, so 90, 270 and every other odd
        // multiple of 90 are refused, because their cosine is only rounding noise away from zero.
        if (Math.Abs(Math.Cos(radians)) < 1e-12) throw new ArgumentException("Errore LOGO: Tangente non definita per questo angolo (divisione per zero).");
        double result = Math.Tan(radians);
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("tan", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class AsinNode : AstNode
{
    private readonly AstNode _inner;

    public AsinNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        // Out-of-range input is refused instead of letting Math.Asin return NaN. The result is in
        // degrees, so 1 gives 90.
        if (val < -1 || val > 1) throw new ArgumentOutOfRangeException("x", "Errore LOGO: ASIN è definito solo per valori compresi tra -1 e 1.");
        double result = Math.Asin(val) * 180.0 / Math.PI;
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("asin", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class AcosNode : AstNode
{
    private readonly AstNode _inner;

    public AcosNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        // Same range rule as ASIN. The result is in degrees, so 0 gives 90 and -1 gives 180.
        if (val < -1 || val > 1) throw new ArgumentOutOfRangeException("x", "Errore LOGO: ACOS è definito solo per valori compresi tra -1 e 1.");
        double result = Math.Acos(val) * 180.0 / Math.PI;
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("acos", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class AtanNode : AstNode
{
    private readonly AstNode _inner;

    public AtanNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        // Every input is valid. The result is in degrees strictly between -90 and 90, so 1 gives
        // 45.
        double result = Math.Atan(val) * 180.0 / Math.PI;
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("atan", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class ExpNode : AstNode
{
    private readonly AstNode _inner;

    public ExpNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        // e raised to the input: 1 gives about 2.718, and inputs above roughly 709.78 overflow to
        // positive infinity.
        double result = Math.Exp(val);
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("exp", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class MinNode : AstNode
{
    private readonly AstNode _left;
    private readonly AstNode _right;

    public MinNode(AstNode left, AstNode right)
    {
        _left = left;
        _right = right;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _left.Execute(ctx);
        double valLeft = Convert.ToDouble(ctx.LastValue);

        _right.Execute(ctx);
        double valRight = Convert.ToDouble(ctx.LastValue);

        // Math.Min returns NaN if either operand is NaN.
        double result = Math.Min(valLeft, valRight);
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("min", valLeft, valRight, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class MaxNode : AstNode
{
    private readonly AstNode _left;
    private readonly AstNode _right;

    public MaxNode(AstNode left, AstNode right)
    {
        _left = left;
        _right = right;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _left.Execute(ctx);
        double valLeft = Convert.ToDouble(ctx.LastValue);

        _right.Execute(ctx);
        double valRight = Convert.ToDouble(ctx.LastValue);

        double result = Math.Max(valLeft, valRight);
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("max", valLeft, valRight, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class HalfNode : AstNode
{
    private readonly AstNode _inner;

    public HalfNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        // Floating division, so 7 gives 3.5 and not 3.
        double result = val / 2.0;
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("half", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class TwiceNode : AstNode
{
    private readonly AstNode _inner;

    public TwiceNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        double result = val * 2.0;
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("twice", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class SquareNode : AstNode
{
    private readonly AstNode _inner;

    public SquareNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        double result = val * val;
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("square", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}

public class CubeNode : AstNode
{
    private readonly AstNode _inner;

    public CubeNode(AstNode inner)
    {
        _inner = inner;
    }

    public override void Execute(ExecutionContext ctx)
    {
        _inner.Execute(ctx);
        double val = Convert.ToDouble(ctx.LastValue);
        // The sign is kept, so -2 gives -8.
        double result = val * val * val;
        ctx.LastValue = result;
        if (ctx.Cantor != null)
        {
            ctx.Cantor.AddOperation("cube", val, 0, result);
            ctx.HasGraphicsChanged = true;
        }
    }
}
