/*
 * Calls the named procedure with its argument nodes, then clears the returning state, so an output
 * inside the callee does not stop the caller's remaining statements.
 */
using LogoSharp.Core.Runtime;
using System.Collections.Generic;

namespace LogoSharp.Core.Ast.Statements
{
    public class ProcedureCallNode : AstNode
    {
        public string Name { get; }
        public List<AstNode> Arguments { get; }
        public ProcedureCallNode(string name, List<AstNode> args)
        {
            Name = name;
            Arguments = args;
        }
        public override void Execute(ExecutionContext ctx)
        {
            ctx.CallProcedure(Name, Arguments);
            ctx.ResetReturning();
        }
    }
}
