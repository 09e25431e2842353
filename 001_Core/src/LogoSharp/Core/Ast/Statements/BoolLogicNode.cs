/*
 * Evaluates AND and OR with short-circuiting: the right operand runs only when the left one has
 * not already decided the result, so the right side's effects may be skipped. The operator is
 * matched case-insensitively, any other operator throws, and LastValue always ends as a bool.
 */
using LogoSharp.Core.Runtime;
namespace LogoSharp.Core.Ast.Statements
{
    public class BoolLogicNode : AstNode
    {
        public AstNode Left { get; }
        public AstNode Right { get; }
        public string Op { get; }
        public BoolLogicNode(AstNode left, AstNode right, string op)
        {
            Left = left;
            Right = right;
            Op = op;
        }
        public override void Execute(ExecutionContext ctx)
        {

            Left.Execute(ctx);
            bool leftResult = ToBoolean(ctx.LastValue);

            switch (Op.ToUpperInvariant())
            {
                case "AND":
                    if (!leftResult) { ctx.LastValue = false; break; }
                    Right.Execute(ctx);
                    ctx.LastValue = ToBoolean(ctx.LastValue);
                    break;

                case "OR":
                    if (leftResult) { ctx.LastValue = true; break; }
                    Right.Execute(ctx);
                    ctx.LastValue = ToBoolean(ctx.LastValue);
                    break;

                default:
                    throw new InvalidOperationException("Operatore logico sconosciuto: " + Op);
            }
        }
        /// <summary>
        /// Numbers are true when non-zero and null is false; other values go through
        /// Convert.ToBoolean, which accepts the words "true" and "false" and throws for other
        /// strings.
        /// </summary>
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
