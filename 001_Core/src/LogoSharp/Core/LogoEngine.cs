/*
 * Runs Logo source text in one pass. An ANTLR lexer and parser build a parse tree, a visitor turns
 * it into a ProgramNode, and that node runs against the context given to the constructor.
 * Variables and procedures stay in that context from one call to the next. Before running, the
 * graphics-change flag and the text buffer are reset, so the result reports only this run's
 * output. Any exception, syntax errors included, becomes a failed result.
 */
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using LogoSharp.Core.Ast;
using LogoSharp.Core.Ast.Statements;
using LogoSharp.Core.Parsing;
using LogoSharp.Core.Runtime;

namespace LogoSharp.Core;

public class LogoEngine
{
    private readonly ExecutionContext _context;

    public LogoEngine(ExecutionContext context)
    {
        _context = context ?? throw new ArgumentNullException(nameof(context));
    }

    public ExecutionResult Execute(string code)
    {
        // Blank or whitespace-only input succeeds with no value and skips parsing.
        if (string.IsNullOrWhiteSpace(code))
            return ExecutionResult.Ok(null);

        try
        {
            // 1. Antlr4 Parsing
            var inputStream = new AntlrInputStream(code);
            var lexer = new LogoLexer(inputStream);
            // The default listeners are replaced with one that throws, so the first lexical error
            // reaches the catch below.
            lexer.RemoveErrorListeners();
            lexer.AddErrorListener(new LogoErrorListener());
            var commonTokenStream = new CommonTokenStream(lexer);
            var parser = new LogoParser(commonTokenStream);
            // Same as the lexer: a grammar error throws instead of letting the parser recover.
            parser.RemoveErrorListeners();
            parser.AddErrorListener(new LogoErrorListener());

            var tree = parser.program();

            // 2. AST Generation (Anti-Corruption Layer)
            var visitor = new LogoAstVisitor();
            var program = (ProgramNode)visitor.VisitProgram(tree);

            // 3. Reset Graphics Change Flag
            _context.HasGraphicsChanged = false;
            _context.ClearOutputBuffer();

            // 4. Execute AST
            program.Execute(_context);

            // 5. Gather Results
            var accumulatedOutput = _context.GetAccumulatedOutput();
            var value = _context.LastValue;
            var graphicsUpdated = _context.HasGraphicsChanged;

            return ExecutionResult.Ok(value, accumulatedOutput, graphicsUpdated);
        }
        catch (Exception ex)
        {
            return ExecutionResult.Fail($"Errore: {ex.Message}");
        }
    }
}
