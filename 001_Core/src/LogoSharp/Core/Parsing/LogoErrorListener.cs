using Antlr4.Runtime;
using Antlr4.Runtime.Misc;

namespace LogoSharp.Core.Parsing;

/// <summary>
/// Has no members and is not attached to the parser.
/// </summary>
public class LogoErrorListener
{
}
