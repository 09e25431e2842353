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
        /// Statements always run in order. An output at this level ends only the statement it is
        /// in, so the returning state is cleared after each one.
        /// </summary>
        public override void Execute(ExecutionContext ctx)
        {
            foreach (var s in _statements)
            {
                s.Execute(ctx);
                ctx.ResetReturning();
            }
        }
    }
}
