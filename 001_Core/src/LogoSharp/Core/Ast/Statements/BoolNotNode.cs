/*
 * Negates its operand after converting it to a bool: non-zero numbers and the word "true" are
 * true, null is false, and any other word makes Convert.ToBoolean throw.
 */
using LogoSharp.Core.Runtime;
namespace LogoSharp.Core.Ast.Statements
{
    public class BoolNotNode : AstNode
    {
        public AstNode Expr { get; }
        public BoolNotNode(AstNode expr)
        {
            Expr = expr;
        }
        public override void Execute(ExecutionContext ctx)
        {
            Expr.Execute(ctx);
            bool value = ToBoolean(ctx.LastValue);
            ctx.LastValue = !value;
        }
        private static bool ToBoolean(object? value)
        {
            return value switch
            {
                bool b => b,
                double d => d != 0,
                int i => i != 0,
                _ => value != null && Convert.ToBoolean(value)
            };
        }
    }
}
