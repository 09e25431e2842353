#pragma warning disable 8765, 419, 162
using System.CodeDom.Compiler;
using System.Diagnostics;
using Antlr4.Runtime.Misc;
using IErrorNode = Antlr4.Runtime.Tree.IErrorNode;
using ITerminalNode = Antlr4.Runtime.Tree.ITerminalNode;
using IToken = Antlr4.Runtime.IToken;
using ParserRuleContext = Antlr4.Runtime.ParserRuleContext;

/// <summary>
/// This class provides an empty implementation of <see cref="ILogoVisitor{Result}"/>,
/// which can be extended to create a visitor which only needs to handle a subset
/// of the available methods.
/// </summary>
/// <typeparam name="Result">The return type of the visit operation.</typeparam>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.13.2")]
[System.Diagnostics.DebuggerNonUserCode]
[System.CLSCompliant(false)]
public partial class LogoBaseVisitor<Result> : Antlr4.Runtime.Tree.AbstractParseTreeVisitor<Result>, ILogoVisitor<Result> {
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.program"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitProgram([NotNull] LogoParser.ProgramContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.statement"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitStatement([NotNull] LogoParser.StatementContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.simpleCommand"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitSimpleCommand([NotNull] LogoParser.SimpleCommandContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.printArgs"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitPrintArgs([NotNull] LogoParser.PrintArgsContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.repeatStmt"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitRepeatStmt([NotNull] LogoParser.RepeatStmtContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.ifStmt"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitIfStmt([NotNull] LogoParser.IfStmtContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.ifElseStmt"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitIfElseStmt([NotNull] LogoParser.IfElseStmtContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.whileStmt"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitWhileStmt([NotNull] LogoParser.WhileStmtContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.block"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitBlock([NotNull] LogoParser.BlockContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.procedureDef"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitProcedureDef([NotNull] LogoParser.ProcedureDefContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.paramList"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitParamList([NotNull] LogoParser.ParamListContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.procedureCall"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitProcedureCall([NotNull] LogoParser.ProcedureCallContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.expr"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitExpr([NotNull] LogoParser.ExprContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree of type <see cref="LogoParser.NegExprContext"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitNegExpr([NotNull] LogoParser.NegExprContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree of type <see cref="LogoParser.AtomExprContext"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitAtomExpr([NotNull] LogoParser.AtomExprContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.atom"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitAtom([NotNull] LogoParser.AtomContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.list"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitList([NotNull] LogoParser.ListContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.listItem"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitListItem([NotNull] LogoParser.ListItemContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.commentStatement"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitCommentStatement([NotNull] LogoParser.CommentStatementContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree of type <see cref="LogoParser.OrExprContext"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitOrExpr([NotNull] LogoParser.OrExprContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree of type <see cref="LogoParser.AndExprContext"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitAndExpr([NotNull] LogoParser.AndExprContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree of type <see cref="LogoParser.NotExprContext"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitNotExpr([NotNull] LogoParser.NotExprContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree of type <see cref="LogoParser.ParenExprContext"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitParenExpr([NotNull] LogoParser.ParenExprContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree of type <see cref="LogoParser.CompExprContext"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitCompExpr([NotNull] LogoParser.CompExprContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.comparison"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitComparison([NotNull] LogoParser.ComparisonContext context) {
		return VisitChildren(context);
	}
	/// <summary>
	/// Visit a parse tree produced by <see cref="LogoParser.comparator"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="Antlr4.Runtime.Tree.AbstractParseTreeVisitor{Result}.VisitChildren"/>
	/// on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitComparator([NotNull] LogoParser.ComparatorContext context) {
		return VisitChildren(context);
	}
}
