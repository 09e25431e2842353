/*
 * Evaluates an expression to text, asks ctx.Turtle to load the level it names, and flags the
 * graphics as changed. Without a turtle it throws InvalidOperationException; a null value throws
 * at the ToString call.
 */
using LogoSharp.Core.Runtime;
using System;
namespace LogoSharp.Core.Ast.Statements
{
    public class LevelNode : AstNode
    {
        private readonly AstNode _expression;
        public LevelNode(AstNode expression)
        {
            _expression = expression;
        }
        public override void Execute(ExecutionContext ctx)
        {
            _expression.Execute(ctx);
            string level = ctx.LastValue!.ToString()!;
            if (ctx.Turtle != null)
            {
                ctx.Turtle.LoadLevel(level);
                ctx.HasGraphicsChanged = true;
            }
            else
            {
                throw new InvalidOperationException("Il comando LEVEL / LIVELLO può essere eseguito solo nei contesti che lo supportano.");
            }
        }
    }
}
