using Antlr4.Runtime;
using Antlr4.Runtime.Misc;

namespace LogoSharp.Core.Parsing;

/// <summary>
/// Attached to the lexer and the parser: the first syntax error stops the run, so a program that
/// does not parse fails instead of running in part.
/// </summary>
public class LogoErrorListener : IAntlrErrorListener<IToken>, IAntlrErrorListener<int>
{
    public void SyntaxError(TextWriter output, IRecognizer recognizer, IToken offendingSymbol, int line, int charPositionInLine, string msg, RecognitionException e)
        => throw new Exception($"Errore di sintassi alla riga {line}, colonna {charPositionInLine + 1}, vicino a '{offendingSymbol.Text}'.");

    public void SyntaxError(TextWriter output, IRecognizer recognizer, int offendingSymbol, int line, int charPositionInLine, string msg, RecognitionException e)
        => throw new Exception($"Errore di sintassi alla riga {line}, colonna {charPositionInLine + 1}: carattere non riconosciuto.");
}
