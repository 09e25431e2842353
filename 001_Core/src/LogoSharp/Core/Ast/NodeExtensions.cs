/*
 * Copies the exact source span a parser rule matched, from first token start to last token stop,
 * onto the node, which it returns.
 */
using Antlr4.Runtime;
namespace LogoSharp.Core.Ast
{
    public static class NodeExtensions
    {
        public static T WithSource<T>(this T node, ParserRuleContext ctx) where T : AstNode
        {
            var input = ctx.Start.InputStream;
            var interval = new Antlr4.Runtime.Misc.Interval(ctx.Start.StartIndex, ctx.Stop.StopIndex);
            node.SourceText = input.GetText(interval);
            return node;
        }
    }
}
