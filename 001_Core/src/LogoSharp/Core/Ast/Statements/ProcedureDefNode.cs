/*
 * Registers this definition with the context. When a procedure store is present, the definition is
 * also saved there under the name DefineProcedure returned, which is the one used rather than
 * Name.
 */
using LogoSharp.Core.Runtime;
using System.Collections.Generic;

namespace LogoSharp.Core.Ast.Statements
{
    public class ProcedureDefNode : AstNode
    {
        public string Name { get; }
        public List<string> Parameters { get; }
        public List<AstNode> Body { get; }
        public ProcedureDefNode(string name, List<string> parameters, List<AstNode> body)
        {
            Name = name;
            Parameters = parameters;
            Body = body;
        }
        public override void Execute(ExecutionContext ctx)
        {
            var finalName = ctx.DefineProcedure(Name, this);
            ctx.ProcedureStorage?.SaveProcedure(finalName, Parameters, Body);
        }
        
    }
}
