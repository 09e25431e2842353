/*
 * Runs exactly one of two statement blocks, chosen by the condition's value, and stops that block
 * early once ctx.IsReturning is set.
 */
using LogoSharp.Core.Runtime;
namespace LogoSharp.Core.Ast.Statements
{
    public class IfElseNode : AstNode
    {
        public AstNode Condition { get; }
        public List<AstNode> TrueBlock { get; }
        public List<AstNode> FalseBlock { get; }
        
        public IfElseNode(AstNode condition, List<AstNode> trueBlock, List<AstNode> falseBlock)
        {
            Condition = condition;
            TrueBlock = trueBlock;
            FalseBlock = falseBlock;
        }
        public override void Execute(ExecutionContext ctx)
        {
            Condition.Execute(ctx);
            bool isTrue = false;
            // Only a bool or a double is read as a condition; any other value, an int or null
            // included, selects FalseBlock.
            if (ctx.LastValue is bool b) isTrue = b;
            else if (ctx.LastValue is double d) isTrue = d != 0;
            
            var blockToRun = isTrue ? TrueBlock : FalseBlock;
            foreach (var node in blockToRun)
            {
                node.Execute(ctx);
                if (ctx.IsReturning) break;
            }
        }
    }
}
