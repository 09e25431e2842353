/*
 * Base for syntax-tree nodes, each executed against an ExecutionContext.
 */
using LogoSharp.Core.Runtime;

namespace LogoSharp.Core.Ast;

public abstract class AstNode
{
    public string? SourceText { get; set; }

    public abstract void Execute(ExecutionContext ctx);
}
