/*
 * Runs the body a counted number of times. The count is evaluated once and rounded by
 * Convert.ToInt32, and zero or a negative count runs nothing. Once ctx.IsReturning is set, both
 * the current pass and the whole loop end.
 */
using LogoSharp.Core.Runtime;
namespace LogoSharp.Core.Ast.Statements
{
    public class RepeatNode : AstNode
    {
        private readonly AstNode _countExpr;
        private readonly List<AstNode> _body;
        public RepeatNode(AstNode countExpr, List<AstNode> body)
        {
            _countExpr = countExpr;
            _body = body;
        }
        public override void Execute(ExecutionContext ctx)
        {
            _countExpr.Execute(ctx);

            int count = Convert.ToInt32(ctx.LastValue);

            for (int i = 0; i < count; i++)
            {
                foreach (var node in _body)
                {
                    node.Execute(ctx);
                    if (ctx.IsReturning) break;
                }
                if (ctx.IsReturning) break;
            }
        }
    }
}
