/*
 * Evaluates the condition before each pass and runs the body while Convert.ToBoolean gives true;
 * that conversion accepts bools, numbers (non-zero is true), null (false) and the words "true" and
 * "false". Once ctx.IsReturning is set, the loop ends without evaluating the condition again.
 */
using LogoSharp.Core.Runtime;
namespace LogoSharp.Core.Ast.Statements
{
    public class WhileNode : AstNode
        {
            public AstNode Condition { get; }
            public List<AstNode> Body { get; }
            public WhileNode(AstNode condition, List<AstNode> body)
            {
                Condition = condition;
                Body = body;
            }
            public override void Execute(ExecutionContext ctx)
            {
                Condition.Execute(ctx);
                while (Convert.ToBoolean(ctx.LastValue))
                {
                    foreach (var node in Body)
                    {
                        node.Execute(ctx);
                        if (ctx.IsReturning)
                        {
                            break;
                        }
                    }
                    if (ctx.IsReturning)
                    {
                        break;
                    }
                    Condition.Execute(ctx);
                }
            }
        }
}
