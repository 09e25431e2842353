/*
 * Evaluates binary comparisons, always running the left operand before the right and leaving a
 * bool in LastValue. The ordering operators and the divisibility tests convert both sides to
 * numbers. Equality compares numerically only when both sides are boxed numbers and otherwise
 * compares their text.
 */
using System;
using LogoSharp.Core.Runtime;
namespace LogoSharp.Core.Ast.Statements
{
    public class BoolNode : AstNode
    {
        public AstNode Left { get; }
        public AstNode Right { get; }
        public string Op { get; }
        public BoolNode(AstNode left, AstNode right, string op)
        {
            Left = left;
            Right = right;
            Op = op;
        }
        private static bool IsNumeric(object o) => o is int or double or float or long or decimal;
        /// <summary>
        /// Null becomes 0, and a numeric-looking word is parsed using the current culture; anything
        /// else throws ArgumentException.
        /// </summary>
        private static double ToNumber(object o)
        {
            if (o == null) return 0;
            if (IsNumeric(o)) return Convert.ToDouble(o);
            
            if (double.TryParse(o.ToString(), out var val)) return val;
            
            throw new ArgumentException($"Errore LOGO: Valore non numerico nel confronto ({o})");
        }
        public override void Execute(ExecutionContext ctx)
        {
            // 1. Valutazione operandi
            Left.Execute(ctx);
            var leftVal = ctx.LastValue;

            Right.Execute(ctx);
            var rightVal = ctx.LastValue;

            switch (Op.ToLowerInvariant())
            {
                case ">":
                    ctx.LastValue = ToNumber(leftVal) > ToNumber(rightVal);
                    break;
                case "<":
                    ctx.LastValue = ToNumber(leftVal) < ToNumber(rightVal);
                    break;
                case "==":
                case "=":
                    // Mixed values compare as text, so the word "3" equals the number 3, and two
                    // nulls are equal.
                    if (IsNumeric(leftVal) && IsNumeric(rightVal))
                        ctx.LastValue = ToNumber(leftVal) == ToNumber(rightVal);
                    else
                        ctx.LastValue = leftVal?.ToString() == rightVal?.ToString();
                    break;
                case ">=":
                    ctx.LastValue = ToNumber(leftVal) >= ToNumber(rightVal);
                    break;
                case "<=":
                    ctx.LastValue = ToNumber(leftVal) <= ToNumber(rightVal);
                    break;
                case "<>":
                case "!=":
                    if (IsNumeric(leftVal) && IsNumeric(rightVal))
                        ctx.LastValue = ToNumber(leftVal) != ToNumber(rightVal);
                    else
                        ctx.LastValue = leftVal?.ToString() != rightVal?.ToString();
                    break;
                case "divide":
                case "divides":
                    // divides tests whether the right operand is a multiple of the left: 3 divides
                    // 12 computes 12 % 3 = 0, which is true. A zero divisor makes the remainder
                    // NaN, so the result is false.
                    ctx.LastValue = ToNumber(rightVal) % ToNumber(leftVal) == 0;
                    break;
                case "multiplo":
                case "multiple":
                    // multiple reverses the operands: 12 multiple 3 computes 12 % 3.
                    ctx.LastValue = ToNumber(leftVal) % ToNumber(rightVal) == 0;
                    break;
                default:
                    throw new InvalidOperationException("Operatore di confronto sconosciuto: " + Op);
            }
        }
    }
}
