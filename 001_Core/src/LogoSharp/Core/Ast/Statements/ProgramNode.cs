using LogoSharp.Core.Runtime;
namespace LogoSharp.Core.Ast.Statements
{
    public class ProgramNode : AstNode
    {
        private List<AstNode> _statements;
        public ProgramNode(List<AstNode> statements)
        {
            _statements = statements;
        }
        /// <summary>
        /// Statements always run in order; returning state is not checked at this level.
        /// </summary>
        public override void Execute(ExecutionContext ctx)
        {
            foreach (var s in _statements)
            {
                s.Execute(ctx);
            }
        }
    }
}
