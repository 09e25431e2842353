/*
 * Stores a procedure under its name, together with its parameter names and its parsed body nodes.
 */
using System.Collections.Generic;
using LogoSharp.Core.Ast;

namespace LogoSharp.Core.Abstractions;

public interface IProcedureStorage
{
    void SaveProcedure(string name, List<string> parameters, List<AstNode> body);
}
