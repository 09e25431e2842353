/*
 * Evaluates an expression, formats it as LOGO text, and writes it to ctx.OutputWriter, or to the
 * console in dark yellow when no writer is set. The printed text then becomes LastValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LogoSharp.Core.Runtime;

namespace LogoSharp.Core.Ast.Statements
{
    public class PrintNode : AstNode
    {
        private readonly AstNode _expression;
        public PrintNode(AstNode expression)
        {
            _expression = expression;
        }
        public override void Execute(ExecutionContext ctx)
        {
            _expression.Execute(ctx);
            string msg = ToLogoString(ctx.LastValue);
            if (ctx.OutputWriter != null)
            {
                ctx.OutputWriter(msg);
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.DarkYellow;
                Console.WriteLine(msg);
                Console.ResetColor();
            }
            ctx.LastValue = msg;
        }
        /// <summary>
        /// Null prints as [], and doubles and floats print with at most three decimals (3.14159
        /// gives 3.142, 2.0 gives 2). Non-string sequences print recursively in brackets, so a
        /// nested list prints as [1 [2 3]]. Strings are excluded because they are also IEnumerable.
        /// </summary>
        private string ToLogoString(object? value)
        {
            if (value == null) return "[]";
           
            if (value is double d)
                return d.ToString("0.###", CultureInfo.InvariantCulture);

            if (value is float f)
                return f.ToString("0.###", CultureInfo.InvariantCulture);

            if (value is IEnumerable enumerable && value is not string)
            {
                var items = enumerable.Cast<object>().Select(ToLogoString);
                return $"[{string.Join(" ", items)}]";
            }

            return value.ToString() ?? string.Empty;
        }
    }
}
