/*
 * Runs its body when the condition is true and stops early once ctx.IsReturning is set; when the
 * condition is false, nothing runs.
 */
using LogoSharp.Core.Runtime;
namespace LogoSharp.Core.Ast.Statements
{
    public class IfNode : AstNode
    {
        public AstNode Condition { get; }
        public List<AstNode> Body { get; }
 
        public IfNode(AstNode condition, List<AstNode> body)
        {
            Condition = condition;
            Body = body;
        }
        public override void Execute(ExecutionContext ctx)
        {

            Condition.Execute(ctx);

            if (IsTrue(ctx.LastValue))
            {
                foreach (var node in Body)
                {
                    node.Execute(ctx);
                    if (ctx.IsReturning) break;
                }
            }
        }
        /// <summary>
        /// Numbers count as true when non-zero, any other non-null value (a word included) counts
        /// as true, and null is false.
        /// </summary>
        private static bool IsTrue(object? value)
        {
            return value switch
            {
                bool b => b,
                double d => d != 0,
                int i => i != 0,
                _ => value != null
            };
        }
    }
}
