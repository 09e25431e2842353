#pragma warning disable 8765, 419, 162
using System.CodeDom.Compiler;
using System.Diagnostics;
using Antlr4.Runtime.Misc;
using IErrorNode = Antlr4.Runtime.Tree.IErrorNode;
using ITerminalNode = Antlr4.Runtime.Tree.ITerminalNode;
using IToken = Antlr4.Runtime.IToken;
using ParserRuleContext = Antlr4.Runtime.ParserRuleContext;

/// <summary>
/// This class provides an empty implementation of <see cref="ILogoListener"/>,
/// which can be extended to create a listener which only needs to handle a subset
/// of the available methods.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.13.2")]
[System.Diagnostics.DebuggerNonUserCode]
[System.CLSCompliant(false)]
public partial class LogoBaseListener : ILogoListener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.program"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterProgram([NotNull] LogoParser.ProgramContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.program"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitProgram([NotNull] LogoParser.ProgramContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.statement"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterStatement([NotNull] LogoParser.StatementContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.statement"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitStatement([NotNull] LogoParser.StatementContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.simpleCommand"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterSimpleCommand([NotNull] LogoParser.SimpleCommandContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.simpleCommand"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitSimpleCommand([NotNull] LogoParser.SimpleCommandContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.printArgs"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterPrintArgs([NotNull] LogoParser.PrintArgsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.printArgs"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitPrintArgs([NotNull] LogoParser.PrintArgsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.repeatStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterRepeatStmt([NotNull] LogoParser.RepeatStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.repeatStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitRepeatStmt([NotNull] LogoParser.RepeatStmtContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.ifStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterIfStmt([NotNull] LogoParser.IfStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.ifStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitIfStmt([NotNull] LogoParser.IfStmtContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.ifElseStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterIfElseStmt([NotNull] LogoParser.IfElseStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.ifElseStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitIfElseStmt([NotNull] LogoParser.IfElseStmtContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.whileStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterWhileStmt([NotNull] LogoParser.WhileStmtContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.whileStmt"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitWhileStmt([NotNull] LogoParser.WhileStmtContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.block"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterBlock([NotNull] LogoParser.BlockContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.block"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitBlock([NotNull] LogoParser.BlockContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.procedureDef"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterProcedureDef([NotNull] LogoParser.ProcedureDefContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.procedureDef"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitProcedureDef([NotNull] LogoParser.ProcedureDefContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.paramList"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterParamList([NotNull] LogoParser.ParamListContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.paramList"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitParamList([NotNull] LogoParser.ParamListContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.procedureCall"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterProcedureCall([NotNull] LogoParser.ProcedureCallContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.procedureCall"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitProcedureCall([NotNull] LogoParser.ProcedureCallContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterExpr([NotNull] LogoParser.ExprContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitExpr([NotNull] LogoParser.ExprContext context) { }
	/// <summary>
	/// Enter a parse tree of type <see cref="LogoParser.NegExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNegExpr([NotNull] LogoParser.NegExprContext context) { }
	/// <summary>
	/// Exit a parse tree of type <see cref="LogoParser.NegExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNegExpr([NotNull] LogoParser.NegExprContext context) { }
	/// <summary>
	/// Enter a parse tree of type <see cref="LogoParser.AtomExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAtomExpr([NotNull] LogoParser.AtomExprContext context) { }
	/// <summary>
	/// Exit a parse tree of type <see cref="LogoParser.AtomExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAtomExpr([NotNull] LogoParser.AtomExprContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.atom"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAtom([NotNull] LogoParser.AtomContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.atom"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAtom([NotNull] LogoParser.AtomContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.list"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterList([NotNull] LogoParser.ListContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.list"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitList([NotNull] LogoParser.ListContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.listItem"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterListItem([NotNull] LogoParser.ListItemContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.listItem"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitListItem([NotNull] LogoParser.ListItemContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.commentStatement"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterCommentStatement([NotNull] LogoParser.CommentStatementContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.commentStatement"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitCommentStatement([NotNull] LogoParser.CommentStatementContext context) { }
	/// <summary>
	/// Enter a parse tree of type <see cref="LogoParser.OrExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterOrExpr([NotNull] LogoParser.OrExprContext context) { }
	/// <summary>
	/// Exit a parse tree of type <see cref="LogoParser.OrExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitOrExpr([NotNull] LogoParser.OrExprContext context) { }
	/// <summary>
	/// Enter a parse tree of type <see cref="LogoParser.AndExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAndExpr([NotNull] LogoParser.AndExprContext context) { }
	/// <summary>
	/// Exit a parse tree of type <see cref="LogoParser.AndExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAndExpr([NotNull] LogoParser.AndExprContext context) { }
	/// <summary>
	/// Enter a parse tree of type <see cref="LogoParser.NotExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNotExpr([NotNull] LogoParser.NotExprContext context) { }
	/// <summary>
	/// Exit a parse tree of type <see cref="LogoParser.NotExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNotExpr([NotNull] LogoParser.NotExprContext context) { }
	/// <summary>
	/// Enter a parse tree of type <see cref="LogoParser.ParenExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterParenExpr([NotNull] LogoParser.ParenExprContext context) { }
	/// <summary>
	/// Exit a parse tree of type <see cref="LogoParser.ParenExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitParenExpr([NotNull] LogoParser.ParenExprContext context) { }
	/// <summary>
	/// Enter a parse tree of type <see cref="LogoParser.CompExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterCompExpr([NotNull] LogoParser.CompExprContext context) { }
	/// <summary>
	/// Exit a parse tree of type <see cref="LogoParser.CompExprContext"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitCompExpr([NotNull] LogoParser.CompExprContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.comparison"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterComparison([NotNull] LogoParser.ComparisonContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.comparison"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitComparison([NotNull] LogoParser.ComparisonContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="LogoParser.comparator"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterComparator([NotNull] LogoParser.ComparatorContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="LogoParser.comparator"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitComparator([NotNull] LogoParser.ComparatorContext context) { }

	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void EnterEveryRule([NotNull] ParserRuleContext context) { }
	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void ExitEveryRule([NotNull] ParserRuleContext context) { }
	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void VisitTerminal([NotNull] ITerminalNode node) { }
	/// <inheritdoc/>
	/// <remarks>The default implementation does nothing.</remarks>
	public virtual void VisitErrorNode([NotNull] IErrorNode node) { }
}
