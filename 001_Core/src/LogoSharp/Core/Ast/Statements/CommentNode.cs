/*
 * Holds a source comment's text as a node; executing it does nothing and leaves LastValue
 * unchanged.
 */
using LogoSharp.Core.Runtime;
namespace LogoSharp.Core.Ast.Statements
{
    public class CommentNode : AstNode
    {
        public string Text { get; }
        public CommentNode(string text)
        {
            Text = text;
        }
        public override void Execute(ExecutionContext ctx)
        {
 
        }
    }
}
