/*
 * Evaluates its expression and hands the value to ctx.ProcedureReturn; the enclosing blocks and
 * loops stop early while ctx.IsReturning is set.
 */
using LogoSharp.Core.Ast.Expressions;
using LogoSharp.Core.Runtime;
namespace LogoSharp.Core.Ast.Statements
{
    public class OutputNode : AstNode
    {
        private readonly AstNode _expr;
        public OutputNode(AstNode expr)
        {
            _expr = expr;
        }
        public override void Execute(ExecutionContext ctx)
        {
            _expr.Execute(ctx);
            var val = ctx.LastValue;
            
            ctx.ProcedureReturn(val);
        }
    }
}
