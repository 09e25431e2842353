/*
 * Turns an ANTLR parse tree for a Logo dialect into AST nodes by overriding the generated base
 * visitor, one method per grammar rule or labeled alternative. VisitProgram walks the top level.
 * VisitStatement and VisitSimpleCommand choose a node type by checking which keyword token the
 * context holds. Expressions descend through VisitExpr, VisitAtom and the boolean visitors, each
 * calling Visit on its sub-contexts, so every node is built from already-built children. Most
 * nodes are tagged with their parse context through WithSource. A context that matches no known
 * branch yields null, and the methods that collect programs and blocks drop those nulls instead of
 * storing them.
 */
using LogoSharp.Core.Ast.Commands;
using LogoSharp.Core.Ast.Expressions;
using LogoSharp.Core.Ast.Statements;
using System.Globalization;

namespace LogoSharp.Core.Ast;

/// <summary>
/// LogoAstVisitor – traverses the ANTLR4 parse tree and produces an AST.
/// </summary>
public class LogoAstVisitor : LogoBaseVisitor<AstNode>
{
    // ── Program ──────────────────────────────────────────────────────────

    public override AstNode VisitProgram(LogoParser.ProgramContext context)
    {
        // Top-level nodes are kept in source order, because the list order becomes the order in
        // which the program's statements appear in the ProgramNode.
        var statements = new List<AstNode>();
        // Every direct child of the program context is visited, not only statement children, so
        // whatever the grammar places at the top level is dispatched to its own Visit override.
        foreach (var child in context.children)
        {
            // For a terminal child, such as the end-of-file token, the base visitor returns its
            // default result, which for this reference type is null.
            var node = Visit(child);
            // Null results are skipped so ProgramNode never holds a null entry. That covers
            // terminals as well as statements that VisitStatement could not classify.
            if (node != null) statements.Add(node);
        }

        // No WithSource call is made here, so the program node carries no source context of its
        // own, unlike the statements inside it.
        return new ProgramNode(statements);
    }

    /// <summary>
    /// Hands the statement to the visitor of whichever alternative it contains, so the statement
    /// wrapper never appears as a node of its own.
    /// </summary>
    public override AstNode VisitStatement(LogoParser.StatementContext context)
    {
        // Alternatives are tested in a fixed order and the first one present wins. Each Visit
        // result is returned as is, with no further wrapping.
        if (context.simpleCommand() != null)
            return Visit(context.simpleCommand());
        // A repeat statement is delegated to VisitRepeatStmt, which builds the count expression
        // and the block body.
        if (context.repeatStmt() != null)
            return Visit(context.repeatStmt());
        // An if statement without an else branch is delegated to VisitIfStmt.
        if (context.ifStmt() != null)
            return Visit(context.ifStmt());
        // An if-else statement is delegated to VisitIfElseStmt, which keeps its two blocks apart
        // by position.
        if (context.ifElseStmt() != null)
            return Visit(context.ifElseStmt());
        // A while loop is delegated to VisitWhileStmt.
        if (context.whileStmt() != null)
            return Visit(context.whileStmt());
        // A procedure definition is turned into a ProcedureDefNode by VisitProcedureDef, with the
        // name lowercased.
        if (context.procedureDef() != null)
            return Visit(context.procedureDef());
        // A bare expression standing as a statement reaches the expression visitors. This is how a
        // procedure call or a list operation written on its own line is built.
        if (context.expr() != null)
            return Visit(context.expr());

        // The null-forgiving operator only silences the nullable warning: the value really is
        // null, and VisitProgram and the block visitors filter it out.
        return null!;
    }

    // ── Comment statement ────────────────────────────────────────────────

    public override AstNode VisitCommentStatement(LogoParser.CommentStatementContext ctx) =>
        new CommentNode(ctx.COMMENT().GetText()).WithSource(ctx);

    // ── Simple commands ──────────────────────────────────────────────────

    public override AstNode VisitSimpleCommand(LogoParser.SimpleCommandContext context)
    {
        // FD expr
        if (context.FD() != null)
            return new ForwardNode(Visit(context.expr(0))).WithSource(context);

        // RT expr
        if (context.RT() != null)
            return new RightNode(Visit(context.expr(0))).WithSource(context);

        // LT expr
        if (context.LT() != null)
            return new LeftNode(Visit(context.expr(0))).WithSource(context);

        // PENUP
        if (context.PENUP() != null)
            return new PenUpNode().WithSource(context);

        // PENDOWN
        if (context.PENDOWN() != null)
            return new PenDownNode().WithSource(context);

        // SETPENCOLOR expr
        if (context.SETPENCOLOR() != null)
            return new SetPenColorNode(Visit(context.expr(0))).WithSource(context);

        // SHOWPOS
        if (context.SHOWPOS() != null)
            return new ShowPosNode().WithSource(context);

        // HIDEPOS
        if (context.HIDEPOS() != null)
            return new HidePosNode().WithSource(context);

        // SETPOS expr
        if (context.SETPOS() != null)
            return new SetPosNode(Visit(context.expr(0))).WithSource(context);

        // SETHEADING expr
        if (context.SETHEADING() != null)
            return new SetHeadingNode(Visit(context.expr(0))).WithSource(context);

        // HOME
        if (context.HOME() != null)
            return new HomeNode().WithSource(context);

        // CLEARSCREEN
        if (context.CLEARSCREEN() != null)
            return new ClearScreenNode().WithSource(context);

        // LEVEL expr
        if (context.LEVEL() != null)
            return new LevelNode(Visit(context.expr(0))).WithSource(context);

        // PRINT printArgs
        if (context.PRINT() != null)
        {
            // Every expression argument of PRINT is collected from the printArgs sub-rule in
            // source order.
            var exprs = context.printArgs().expr();
            // A single argument is printed as its own node, with no list wrapper. For example,
            // PRINT 5 becomes PrintNode(NumberNode 5).
            if (exprs.Length == 1)
                return new PrintNode(Visit(exprs[0])).WithSource(context);

            // With zero or several arguments, the expressions are gathered into a list.
            var items = new List<AstNode>();
            // Each argument is visited left to right, so the list keeps the written order of the
            // arguments.
            foreach (var e in exprs) items.Add(Visit(e));
            // Several arguments become one ListLiteralNode. For example, PRINT 1 2 3 becomes
            // PrintNode(ListLiteralNode[1, 2, 3]). Zero arguments give a PrintNode holding an
            // empty ListLiteralNode.
            return new PrintNode(new ListLiteralNode(items)).WithSource(context);
        }

        // MAKE STRINGWORD expr
        if (context.MAKE() != null)
        {
            // STRINGWORD here is the token directly under the MAKE context. Its first character is
            // cut off, so a token "size is stored as the variable name size.
            var varName = context.STRINGWORD().GetText().Substring(1); // strip leading quote
            // The value expression is the first expression child, because the name token is not an
            // expr and does not count toward the index.
            var expr = Visit(context.expr(0));
            // MakeNode holds the bare name and the unevaluated expression node. The assignment
            // itself happens wherever MakeNode is later processed.
            return new MakeNode(varName, expr).WithSource(context);
        }

        // FIRST expr
        if (context.FIRST() != null)
            return new FirstNode(Visit(context.expr(0))).WithSource(context);

        // LAST expr
        if (context.LAST() != null)
            return new LastNode(Visit(context.expr(0))).WithSource(context);

        // BUTFIRST expr
        if (context.BUTFIRST() != null)
            return new ButFirstNode(Visit(context.expr(0))).WithSource(context);

        // BUTLAST expr
        if (context.BUTLAST() != null)
            return new ButLastNode(Visit(context.expr(0))).WithSource(context);

        // COUNT expr
        if (context.COUNT() != null)
            return new CountNode(Visit(context.expr(0))).WithSource(context);

        // ITEM expr expr
        if (context.ITEM() != null)
            return new ItemNode(Visit(context.expr(0)), Visit(context.expr(1))).WithSource(context);

        // LISTCMD expr* (list)
        if (context.LISTCMD() != null)
            return new ListCmdNode(context.expr().Select(Visit).ToList()).WithSource(context);

        // SENTENCE expr* (sentence)
        if (context.SENTENCE() != null)
            return new SentenceNode(context.expr().Select(Visit).ToList()).WithSource(context);

        // EMPTYQ expr (empty?)
        if (context.EMPTYQ() != null)
            return new EmptyQNode(Visit(context.expr(0))).WithSource(context);

        // CUT expr expr
        if (context.CUT() != null)
            return new MemberNode(Visit(context.expr(0)), Visit(context.expr(1))).WithSource(context);

        // MEMBERP expr expr (member?)
        if (context.MEMBERP() != null)
            return new MemberPNode(Visit(context.expr(0)), Visit(context.expr(1))).WithSource(context);

        // REMOVE expr expr (remove)
        if (context.REMOVE() != null)
            return new RemoveNode(Visit(context.expr(0)), Visit(context.expr(1))).WithSource(context);

        // FPUT expr expr
        if (context.FPUT() != null)
            return new FputNode(Visit(context.expr(0)), Visit(context.expr(1))).WithSource(context);

        // LPUT expr expr
        if (context.LPUT() != null)
            return new LputNode(Visit(context.expr(0)), Visit(context.expr(1))).WithSource(context);

        // PICK expr
        if (context.PICK() != null)
            return new PickNode(Visit(context.expr(0))).WithSource(context);

        // SKIPELEMENTS expr expr
        if (context.SKIPELEMENTS() != null)
            return new SkipNode(Visit(context.expr(0)), Visit(context.expr(1))).WithSource(context);

        // TAKE expr expr
        if (context.TAKE() != null)
            return new TakeNode(Visit(context.expr(0)), Visit(context.expr(1))).WithSource(context);

        // ORDER expr
        if (context.ORDER() != null)
            return new OrderNode(Visit(context.expr(0))).WithSource(context);

        // REVERSE expr
        if (context.REVERSE() != null)
            return new ReverseNode(Visit(context.expr(0))).WithSource(context);

        // POINT expr (labeled)
        if (context.POINT() != null)
        {
            // context.STRINGWORD() only sees tokens that are direct children of this command. A
            // string literal nested inside an argument expression therefore does not turn POINT
            // into its labeled form.
            if (context.STRINGWORD() != null)
            {
                // The label drops the token's first character, the same way MAKE handles its name.
                var label = context.STRINGWORD().GetText().Substring(1);
                // Even in the labeled form the coordinate is expr(0), since the label token is not
                // among the expression children.
                var coord = Visit(context.expr(0));
                // The labeled form keeps the caller-chosen name together with the coordinate
                // expression.
                return new PointNode(label, coord).WithSource(context);
            }
            // Without a label, PointAutoNode receives only the coordinate expression.
            return new PointAutoNode(Visit(context.expr(0))).WithSource(context);
        }

        // GETX expr
        if (context.GETX() != null)
            return new GetXNode(Visit(context.expr(0))).WithSource(context);

        // GETY expr
        if (context.GETY() != null)
            return new GetYNode(Visit(context.expr(0))).WithSource(context);

        // GETCOORD expr
        if (context.GETCOORD() != null)
            return new GetCoordNode(Visit(context.expr(0))).WithSource(context);

        // REMOVEOBJECT expr
        if (context.REMOVEOBJECT() != null)
            return new RemoveObjectNode(Visit(context.expr(0))).WithSource(context);

        // CLEARALL
        if (context.CLEARALL() != null)
            return new ClearAllNode().WithSource(context);

        // SEGMENT expr expr (labeled)
        if (context.SEGMENT() != null)
        {
            // SEGMENT follows the same rule as POINT: a direct STRINGWORD child selects the
            // labeled node, otherwise the Auto variant is built.
            if (context.STRINGWORD() != null)
            {
                // The label is the STRINGWORD text without its first character.
                var label = context.STRINGWORD().GetText().Substring(1);
                // The two endpoints are expr(0) and expr(1) in written order. That order becomes
                // the node's start and end.
                var start = Visit(context.expr(0));
                var end = Visit(context.expr(1));
                return new SegmentNode(label, start, end).WithSource(context);
            }
            else
            {
                // In the unlabeled form the endpoints take the same expression indexes as in the
                // labeled form.
                var start = Visit(context.expr(0));
                var end = Visit(context.expr(1));
                // SegmentAutoNode carries only the two endpoint expressions.
                return new SegmentAutoNode(start, end).WithSource(context);
            }
        }

        // GETLENGTH expr
        if (context.GETLENGTH() != null)
            return new GetLengthNode(Visit(context.expr(0))).WithSource(context);

        // LINE expr expr (labeled)
        if (context.LINE() != null)
        {
            // LINE picks between LineNode and LineAutoNode by the same direct-label test.
            if (context.STRINGWORD() != null)
            {
                // The first character of the label token is removed before it is stored.
                var label = context.STRINGWORD().GetText().Substring(1);
                // The two points are taken from expr(0) and expr(1), in order.
                var p1 = Visit(context.expr(0));
                var p2 = Visit(context.expr(1));
                return new LineNode(label, p1, p2).WithSource(context);
            }
            else
            {
                // These are the same expression indexes as in the labeled branch.
                var p1 = Visit(context.expr(0));
                var p2 = Visit(context.expr(1));
                return new LineAutoNode(p1, p2).WithSource(context);
            }
        }

        // CIRCLE expr expr (labeled)
        if (context.CIRCLE() != null)
        {
            // CIRCLE takes its center from expr(0) and its radius from expr(1), so the argument
            // order written in the source matters.
            if (context.STRINGWORD() != null)
            {
                // The label is stored without the token's first character.
                var label = context.STRINGWORD().GetText().Substring(1);
                var center = Visit(context.expr(0));
                var radius = Visit(context.expr(1));
                return new CircleNode(label, center, radius).WithSource(context);
            }
            else
            {
                // The unlabeled branch reads center and radius from the same positions as the
                // labeled one.
                var center = Visit(context.expr(0));
                var radius = Visit(context.expr(1));
                return new CircleAutoNode(center, radius).WithSource(context);
            }
        }

        // INTERSECT expr expr (labeled)
        if (context.INTERSECT() != null)
        {
            // INTERSECT passes its two operand expressions on in written order, with or without a
            // label.
            if (context.STRINGWORD() != null)
            {
                // The label drops the first character of the STRINGWORD token.
                var label = context.STRINGWORD().GetText().Substring(1);
                var l1 = Visit(context.expr(0));
                var l2 = Visit(context.expr(1));
                return new IntersectNode(label, l1, l2).WithSource(context);
            }
            else
            {
                var l1 = Visit(context.expr(0));
                var l2 = Visit(context.expr(1));
                return new IntersectAutoNode(l1, l2).WithSource(context);
            }
        }

        // MIDPOINT expr expr (labeled)
        if (context.MIDPOINT() != null)
        {
            // MIDPOINT uses the same labeled-or-auto split, with the two points in written order.
            if (context.STRINGWORD() != null)
            {
                // The label text is taken without its leading character.
                var label = context.STRINGWORD().GetText().Substring(1);
                var p1 = Visit(context.expr(0));
                var p2 = Visit(context.expr(1));
                return new MidpointNode(label, p1, p2).WithSource(context);
            }
            else
            {
                var p1 = Visit(context.expr(0));
                var p2 = Visit(context.expr(1));
                return new MidpointAutoNode(p1, p2).WithSource(context);
            }
        }

        // PERPENDICULAR expr expr (labeled)
        if (context.PERPENDICULAR() != null)
        {
            // PERPENDICULAR expects the line first, as expr(0), and the point second, as expr(1).
            if (context.STRINGWORD() != null)
            {
                // The first character of the label token is stripped.
                var label = context.STRINGWORD().GetText().Substring(1);
                var line = Visit(context.expr(0));
                var point = Visit(context.expr(1));
                return new PerpendicularNode(label, line, point).WithSource(context);
            }
            else
            {
                var line = Visit(context.expr(0));
                var point = Visit(context.expr(1));
                return new PerpendicularAutoNode(line, point).WithSource(context);
            }
        }

        // PARALLEL expr expr (labeled)
        if (context.PARALLEL() != null)
        {
            // PARALLEL uses the same argument order as PERPENDICULAR: the line first, then the
            // point.
            if (context.STRINGWORD() != null)
            {
                // The label is stored without its first character.
                var label = context.STRINGWORD().GetText().Substring(1);
                var line = Visit(context.expr(0));
                var point = Visit(context.expr(1));
                return new ParallelNode(label, line, point).WithSource(context);
            }
            else
            {
                var line = Visit(context.expr(0));
                var point = Visit(context.expr(1));
                return new ParallelAutoNode(line, point).WithSource(context);
            }
        }

        // POLYGON expr+ (labeled)
        if (context.POLYGON() != null)
        {
            // POLYGON accepts any number of vertex expressions, and the labeled test works exactly
            // as for POINT.
            if (context.STRINGWORD() != null)
            {
                // The label is cut from the token, dropping its first character.
                var label = context.STRINGWORD().GetText().Substring(1);
                // The vertices are gathered in source order, so the order of the polygon's points
                // follows the written argument order.
                var points = new List<AstNode>();
                // context.expr() returns every direct expression child, so a label token never
                // ends up in the vertex list.
                foreach (var expr in context.expr())
                {
                    points.Add(Visit(expr));
                }
                return new PolygonNode(label, points).WithSource(context);
            }
            else
            {
                // The unlabeled branch gathers the vertices the same way, into PolygonAutoNode.
                var points = new List<AstNode>();
                foreach (var expr in context.expr())
                {
                    points.Add(Visit(expr));
                }
                return new PolygonAutoNode(points).WithSource(context);
            }
        }

        // ANGLEBISECTOR expr expr expr (labeled)
        if (context.ANGLEBISECTOR() != null)
        {
            // ANGLEBISECTOR takes exactly three point expressions, read from positions 0, 1 and 2.
            if (context.STRINGWORD() != null)
            {
                // The label drops the token's first character.
                var label = context.STRINGWORD().GetText().Substring(1);
                var p1 = Visit(context.expr(0));
                var p2 = Visit(context.expr(1));
                // The third point is expr(2), so the written order of the three points is kept in
                // the node.
                var p3 = Visit(context.expr(2));
                return new AngleBisectorNode(label, p1, p2, p3).WithSource(context);
            }
            else
            {
                // The unlabeled form reads the three points from the same positions as the labeled
                // form.
                var p1 = Visit(context.expr(0));
                var p2 = Visit(context.expr(1));
                var p3 = Visit(context.expr(2));
                return new AngleBisectorAutoNode(p1, p2, p3).WithSource(context);
            }
        }

        // LINEBISECTOR expr expr (labeled)
        if (context.LINEBISECTOR() != null)
        {
            // LINEBISECTOR takes two point expressions, with the same direct-label test as the
            // other constructions.
            if (context.STRINGWORD() != null)
            {
                // The first character of the label token is removed.
                var label = context.STRINGWORD().GetText().Substring(1);
                var p1 = Visit(context.expr(0));
                var p2 = Visit(context.expr(1));
                return new LineBisectorNode(label, p1, p2).WithSource(context);
            }
            else
            {
                var p1 = Visit(context.expr(0));
                var p2 = Visit(context.expr(1));
                return new LineBisectorAutoNode(p1, p2).WithSource(context);
            }
        }

        // DISTANCE expr expr
        if (context.DISTANCE() != null)
        {
            // DISTANCE has no labeled variant and always builds a GetDistanceNode from two
            // expressions.
            var p1 = Visit(context.expr(0));
            var p2 = Visit(context.expr(1));
            return new GetDistanceNode(p1, p2).WithSource(context);
        }

        // AREA expr
        if (context.AREA() != null)
            return new GetAreaNode(Visit(context.expr(0))).WithSource(context);

        // SLOPE expr
        if (context.SLOPE() != null)
            return new GetSlopeNode(Visit(context.expr(0))).WithSource(context);

        // ANGLE expr expr expr
        if (context.ANGLE() != null)
        {
            // ANGLE also has no labeled variant: its three points are passed in written order to
            // GetAngleNode.
            var p1 = Visit(context.expr(0));
            var p2 = Visit(context.expr(1));
            var p3 = Visit(context.expr(2));
            return new GetAngleNode(p1, p2, p3).WithSource(context);
        }

        // OUTPUT expr
        if (context.OUTPUT() != null)
            return new OutputNode(Visit(context.expr(0))).WithSource(context);

        // This is reached when none of the keyword tokens is present. The null is dropped by the
        // collecting visitors, just like the null from VisitStatement.
        return null!;
    }

    // ── Control statements ───────────────────────────────────────────────

    public override AstNode VisitRepeatStmt(LogoParser.RepeatStmtContext context)
    {
        // The repeat count is an arbitrary expression node. Its value is not checked here, so
        // zero, negative or fractional counts reach the node unchanged.
        var count = Visit(context.expr());
        // Each block statement is visited and nulls are removed, so unrecognized statements vanish
        // from the loop body instead of becoming null entries.
        var body = context.block().statement().Select(Visit).Where(n => n != null).ToList();
        // RepeatNode is given the count and the filtered body list.
        return new RepeatNode(count, body).WithSource(context);
    }

    /// <summary>
    /// Builds an if node whose body is the single block of the statement, with nulls removed.
    /// </summary>
    public override AstNode VisitIfStmt(LogoParser.IfStmtContext context)
    {
        // The condition goes through the boolean visitors, so it may be a comparison, a NOT, an
        // AND/OR chain or a parenthesized group.
        var condition = Visit(context.boolExpr());
        var body = context.block().statement().Select(Visit).Where(n => n != null).ToList();
        return new IfNode(condition, body).WithSource(context);
    }

    /// <summary>
    /// Builds an if-else node, relying on the grammar's block order to tell the two branches apart.
    /// </summary>
    public override AstNode VisitIfElseStmt(LogoParser.IfElseStmtContext context)
    {
        var condition = Visit(context.boolExpr());
        // block(0) is the first block in the source and becomes the branch taken when the
        // condition holds.
        var thenBody = context.block(0).statement().Select(Visit).Where(n => n != null).ToList();
        // block(1) is the second block and becomes the else branch. Swapping the indexes would
        // reverse the meaning of every IF-ELSE.
        var elseBody = context.block(1).statement().Select(Visit).Where(n => n != null).ToList();
        return new IfElseNode(condition, thenBody, elseBody).WithSource(context);
    }

    /// <summary>
    /// Builds a while loop from a boolean condition and a block, using the same null filtering as
    /// REPEAT and IF.
    /// </summary>
    public override AstNode VisitWhileStmt(LogoParser.WhileStmtContext context)
    {
        var condition = Visit(context.boolExpr());
        var body = context.block().statement().Select(Visit).Where(n => n != null).ToList();
        return new WhileNode(condition, body).WithSource(context);
    }

    // ── Expressions ──────────────────────────────────────────────────────

    public override AstNode VisitExpr(LogoParser.ExprContext ctx)
        => Visit(ctx.unaryExpr());

    /// <summary>
    /// Negation wraps the inner unary expression, so a negation nested inside another negation
    /// yields NegateNodes nested one inside the other.
    /// </summary>
    public override AstNode VisitNegExpr(LogoParser.NegExprContext ctx)
        => new NegateNode(Visit(ctx.unaryExpr())).WithSource(ctx);

    /// <summary>
    /// The atom alternative adds no node and only forwards to VisitAtom.
    /// </summary>
    public override AstNode VisitAtomExpr(LogoParser.AtomExprContext ctx)
        => Visit(ctx.atom());

    /// <summary>
    /// Chooses a node by testing the atom's tokens in a fixed order and returns the first match.
    /// The list and getter branches repeat the node mapping of VisitSimpleCommand, so an operation
    /// builds the same node type whether it is written as a command or used as a value.
    /// </summary>
    public override AstNode VisitAtom(LogoParser.AtomContext ctx)
    {
        // NUMBER
        if (ctx.NUMBER() != null)
            return new NumberNode(
                double.Parse(ctx.NUMBER().GetText().Replace(',', '.'), NumberFormatInfo.InvariantInfo))
                .WithSource(ctx);

        // STRINGWORD (word/string literal, strip leading '"')
        if (ctx.STRINGWORD() != null)
            return new StringNode(ctx.STRINGWORD().GetText().Substring(1)).WithSource(ctx);

        // VAR (variable reference, strip leading ':')
        if (ctx.VAR() != null)
            return new VariableNode(ctx.VAR().GetText().Substring(1)).WithSource(ctx);

        // SUM (+)
        if (ctx.SUM() != null)
            return new SumNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);

        // DIFFERENCE (-)
        if (ctx.DIFFERENCE() != null)
            return new DifferenceNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);

        // PRODUCT (*)
        if (ctx.PRODUCT() != null)
            return new ProductNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);

        // QUOTIENT (/)
        if (ctx.QUOTIENT() != null)
            return new QuotientNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);

        // REMAINDER
        if (ctx.REMAINDER() != null)
            return new RemainderNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);

        // MINUS (unary)
        if (ctx.MINUS() != null)
            return new MinusNode(Visit(ctx.expr(0))).WithSource(ctx);

        // FACTORIAL
        if (ctx.FACTORIAL() != null)
            return new FactorialNode(Visit(ctx.expr(0))).WithSource(ctx);

        // POWER
        if (ctx.POWER() != null)
            return new PowerNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);

        // LOG
        if (ctx.LOG() != null)
            return new LogNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);

        // LOGN
        if (ctx.LOGN() != null)
            return new Log_nNode(Visit(ctx.expr(0))).WithSource(ctx);

        // SQRT
        if (ctx.SQRT() != null)
            return new SqrtNode(Visit(ctx.expr(0))).WithSource(ctx);

        // SQRTN
        if (ctx.SQRTN() != null)
            return new Sqrt_nNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);

        // RANDOM
        if (ctx.RANDOM() != null)
            return new RandomNode(Visit(ctx.expr(0))).WithSource(ctx);

        // ABS
        if (ctx.ABS() != null)
            return new AbsNode(Visit(ctx.expr(0))).WithSource(ctx);

        // ROUND
        if (ctx.ROUND() != null)
            return new RoundNode(Visit(ctx.expr(0))).WithSource(ctx);

        // CEILING
        if (ctx.CEILING() != null)
            return new CeilingNode(Visit(ctx.expr(0))).WithSource(ctx);

        // INT
        if (ctx.INT() != null)
            return new IntNode(Visit(ctx.expr(0))).WithSource(ctx);

        // SIN
        if (ctx.SIN() != null)
            return new SinNode(Visit(ctx.expr(0))).WithSource(ctx);

        // COS
        if (ctx.COS() != null)
            return new CosNode(Visit(ctx.expr(0))).WithSource(ctx);

        // TAN
        if (ctx.TAN() != null)
            return new TanNode(Visit(ctx.expr(0))).WithSource(ctx);

        // ASIN
        if (ctx.ASIN() != null)
            return new AsinNode(Visit(ctx.expr(0))).WithSource(ctx);

        // ACOS
        if (ctx.ACOS() != null)
            return new AcosNode(Visit(ctx.expr(0))).WithSource(ctx);

        // ATAN
        if (ctx.ATAN() != null)
            return new AtanNode(Visit(ctx.expr(0))).WithSource(ctx);

        // EXP
        if (ctx.EXP() != null)
            return new ExpNode(Visit(ctx.expr(0))).WithSource(ctx);

        // MIN
        if (ctx.MIN() != null)
            return new MinNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);

        // MAX
        if (ctx.MAX() != null)
            return new MaxNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);

        // HALF
        if (ctx.HALF() != null)
            return new HalfNode(Visit(ctx.expr(0))).WithSource(ctx);

        // TWICE
        if (ctx.TWICE() != null)
            return new TwiceNode(Visit(ctx.expr(0))).WithSource(ctx);

        // SQUARE
        if (ctx.SQUARE() != null)
            return new SquareNode(Visit(ctx.expr(0))).WithSource(ctx);

        // CUBE
        if (ctx.CUBE() != null)
            return new CubeNode(Visit(ctx.expr(0))).WithSource(ctx);

        // List literal [...]
        if (ctx.list() != null)
            return Visit(ctx.list());

        // User-defined procedure call
        if (ctx.procedureCall() != null)
            return Visit(ctx.procedureCall());

        // List operations as atoms (can appear as expressions)
        if (ctx.FIRST() != null) return new FirstNode(Visit(ctx.expr(0))).WithSource(ctx);
        // LAST returns its argument's last element through a LastNode, the same node the command
        // form builds.
        if (ctx.LAST() != null) return new LastNode(Visit(ctx.expr(0))).WithSource(ctx);
        // BUTFIRST maps to ButFirstNode, as in the command form.
        if (ctx.BUTFIRST() != null) return new ButFirstNode(Visit(ctx.expr(0))).WithSource(ctx);
        // BUTLAST maps to ButLastNode.
        if (ctx.BUTLAST() != null) return new ButLastNode(Visit(ctx.expr(0))).WithSource(ctx);
        // COUNT maps to CountNode, which holds a single argument.
        if (ctx.COUNT() != null) return new CountNode(Visit(ctx.expr(0))).WithSource(ctx);
        // ITEM keeps its two expressions in written order, so their roles follow their positions.
        if (ctx.ITEM() != null) return new ItemNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);
        // LISTCMD accepts any number of expressions, including none, and maps them into a
        // ListCmdNode in order.
        if (ctx.LISTCMD() != null) return new ListCmdNode(ctx.expr().Select(Visit).ToList()).WithSource(ctx);
        // SENTENCE also takes a variable number of expressions and keeps them in order.
        if (ctx.SENTENCE() != null) return new SentenceNode(ctx.expr().Select(Visit).ToList()).WithSource(ctx);
        // EMPTYQ maps to EmptyQNode.
        if (ctx.EMPTYQ() != null) return new EmptyQNode(Visit(ctx.expr(0))).WithSource(ctx);
        // CUT produces a MemberNode, the same mapping the command form uses.
        if (ctx.CUT() != null) return new MemberNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);
        // MEMBERP produces MemberPNode from its two expressions.
        if (ctx.MEMBERP() != null) return new MemberPNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);
        // REMOVE keeps its two arguments in written order.
        if (ctx.REMOVE() != null) return new RemoveNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);
        // FPUT keeps its two arguments in written order.
        if (ctx.FPUT() != null) return new FputNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);
        // LPUT keeps its two arguments in written order.
        if (ctx.LPUT() != null) return new LputNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);
        // PICK maps to PickNode with one argument.
        if (ctx.PICK() != null) return new PickNode(Visit(ctx.expr(0))).WithSource(ctx);
        // SKIPELEMENTS produces a SkipNode.
        if (ctx.SKIPELEMENTS() != null) return new SkipNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);
        // TAKE produces a TakeNode from two expressions.
        if (ctx.TAKE() != null) return new TakeNode(Visit(ctx.expr(0)), Visit(ctx.expr(1))).WithSource(ctx);
        // ORDER maps to OrderNode.
        if (ctx.ORDER() != null) return new OrderNode(Visit(ctx.expr(0))).WithSource(ctx);
        // REVERSE maps to ReverseNode.
        if (ctx.REVERSE() != null) return new ReverseNode(Visit(ctx.expr(0))).WithSource(ctx);

        // User command getters as atoms
        if (ctx.GETX() != null) return new GetXNode(Visit(ctx.expr(0))).WithSource(ctx);
        // GETY maps to GetYNode, mirroring the command form.
        if (ctx.GETY() != null) return new GetYNode(Visit(ctx.expr(0))).WithSource(ctx);
        // GETCOORD maps to GetCoordNode.
        if (ctx.GETCOORD() != null) return new GetCoordNode(Visit(ctx.expr(0))).WithSource(ctx);
        // GETLENGTH maps to GetLengthNode.
        if (ctx.GETLENGTH() != null) return new GetLengthNode(Visit(ctx.expr(0))).WithSource(ctx);
        // DISTANCE as a value builds the same GetDistanceNode as the command form, from expr(0)
        // and expr(1).
        if (ctx.DISTANCE() != null)
        {
            var p1 = Visit(ctx.expr(0));
            var p2 = Visit(ctx.expr(1));
            return new GetDistanceNode(p1, p2).WithSource(ctx);
        }
        if (ctx.AREA() != null) return new GetAreaNode(Visit(ctx.expr(0))).WithSource(ctx);
        if (ctx.SLOPE() != null) return new GetSlopeNode(Visit(ctx.expr(0))).WithSource(ctx);
        // ANGLE as a value builds GetAngleNode from three point expressions, in the same order as
        // the command form.
        if (ctx.ANGLE() != null)
        {
            var p1 = Visit(ctx.expr(0));
            var p2 = Visit(ctx.expr(1));
            var p3 = Visit(ctx.expr(2));
            return new GetAngleNode(p1, p2, p3).WithSource(ctx);
        }

        // An atom with none of the known parts yields null. Unlike a statement, this null can end
        // up as a child argument of an enclosing node.
        return null!;
    }

    // ── List literal ─────────────────────────────────────────────────────

    public override AstNode VisitList(LogoParser.ListContext context)
    {
        // The collected list items become the literal's elements, in source order.
        var items = new List<AstNode>();
        // Each listItem of the bracketed list is examined.
        foreach (var listItem in context.listItem())
        {
            // Items without an expression child are skipped, so they add no element. For example,
            // a list with two expression items and one other item produces a two-element
            // ListLiteralNode.
            if (listItem.expr() != null)
                items.Add(Visit(listItem.expr()));
        }

        // The result is a ListLiteralNode, the same node type PRINT uses to wrap several
        // arguments.
        return new ListLiteralNode(items).WithSource(context);
    }

    // ── Boolean expressions ──────────────────────────────────────────────

    public override AstNode VisitOrExpr(LogoParser.OrExprContext ctx)
    {
        // OR chains fold from the left. For example, a OR b OR c becomes
        // BoolLogicNode(BoolLogicNode(a, b, "OR"), c, "OR").
        var result = Visit(ctx.boolTerm(0));
        // With only one term the loop never runs, and that term's node is returned without any
        // BoolLogicNode wrapper.
        for (int i = 1; i < ctx.boolTerm().Length; i++)
            result = new BoolLogicNode(result, Visit(ctx.boolTerm(i)), "OR").WithSource(ctx);
        // Every BoolLogicNode created in the fold carries the whole OR context as its source, not
        // only the terms it joins.
        return result;
    }

    /// <summary>
    /// AND chains fold from the left in the same way as OR, with the operator string "AND".
    /// </summary>
    public override AstNode VisitAndExpr(LogoParser.AndExprContext ctx)
    {
        // The first factor seeds the fold, so a single factor passes through unchanged.
        var result = Visit(ctx.boolFactor(0));
        // Each further factor wraps the result built so far. Three factors therefore give two
        // nested BoolLogicNodes.
        for (int i = 1; i < ctx.boolFactor().Length; i++)
            result = new BoolLogicNode(result, Visit(ctx.boolFactor(i)), "AND").WithSource(ctx);
        return result;
    }

    /// <summary>
    /// NOT wraps a single boolean factor, so the reach of the negation is decided by the grammar's
    /// factor rule.
    /// </summary>
    public override AstNode VisitNotExpr(LogoParser.NotExprContext ctx) =>
        new BoolNotNode(Visit(ctx.boolFactor())).WithSource(ctx);

    /// <summary>
    /// Parentheses produce no node of their own. The grouping survives only through the shape of
    /// the tree returned by the inner boolExpr.
    /// </summary>
    public override AstNode VisitParenExpr(LogoParser.ParenExprContext ctx) =>
        Visit(ctx.boolExpr());

    /// <summary>
    /// A comparison keeps its comparator as raw token text, for example "&lt;", together with the
    /// left and right expressions in written order.
    /// </summary>
    public override AstNode VisitCompExpr(LogoParser.CompExprContext ctx) =>
        new BoolNode(Visit(ctx.comparison().expr(0)), Visit(ctx.comparison().expr(1)), ctx.comparison().comparator().GetText()).WithSource(ctx);

    // ── Procedure definition ─────────────────────────────────────────────

    public override AstNode VisitProcedureDef(LogoParser.ProcedureDefContext ctx)
    {
        // The procedure name is lowercased, and VisitProcedureCall lowercases call names too, so
        // TO Square and a call to square refer to the same name.
        var name = ctx.WORD().GetText().ToLower();
        // Parameter names are gathered in declaration order, which lines them up by position with
        // call arguments.
        var parameters = new List<string>();

        // The parameter list is optional, so a procedure without parameters gets an empty list
        // rather than null.
        if (ctx.paramList() != null)
        {
            // Each VAR token loses its first character. This matches VisitAtom, which strips
            // VariableNode names the same way, so a parameter :side and a reference :side both
            // become side.
            foreach (var varNode in ctx.paramList().VAR())
                parameters.Add(varNode.GetText().Substring(1)); // strip leading ':'
        }

        // The body comes from statement children directly under the definition, not from a block,
        // and unrecognized statements are dropped as in other bodies.
        var body = ctx.statement().Select(Visit).Where(n => n != null).ToList();
        // ProcedureDefNode only records the definition. Nothing here registers the procedure or
        // runs its body.
        return new ProcedureDefNode(name, parameters, body).WithSource(ctx);
    }

    /// <summary>
    /// Builds a call node from a lowercased name and the argument expressions, in written order.
    /// </summary>
    public override AstNode VisitProcedureCall(LogoParser.ProcedureCallContext ctx)
    {
        // The name is lowercased the same way as in VisitProcedureDef, so the two always compare
        // equal regardless of the case used in the source.
        var name = ctx.WORD().GetText().ToLower();
        // Arguments are kept by position. Their count is not compared with the parameter list
        // here.
        var args = new List<AstNode>();

        // Every direct expression child is one argument, so a call with no expressions gets an
        // empty argument list.
        foreach (var exprCtx in ctx.expr())
            args.Add(Visit(exprCtx));

        // ProcedureCallNode holds only the name and the argument nodes. Looking up the definition
        // happens wherever this node is later processed.
        return new ProcedureCallNode(name, args).WithSource(ctx);
    }
}
