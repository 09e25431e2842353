using System;
using System.IO;
using System.Diagnostics;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using DFA = Antlr4.Runtime.Dfa.DFA;

[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.13.2")]
[System.CLSCompliant(false)]
public partial class LogoParser : Parser {
	protected static DFA[] decisionToDFA;
	protected static PredictionContextCache sharedContextCache = new PredictionContextCache();
	public const int
		T__0=1, T__1=2, T__2=3, T__3=4, T__4=5, T__5=6, T__6=7, T__7=8, T__8=9, 
		FD=10, RT=11, LT=12, REPEAT=13, PENUP=14, PENDOWN=15, SETPENCOLOR=16, 
		LEVEL=17, SHOWPOS=18, HIDEPOS=19, SETPOS=20, SETHEADING=21, HOME=22, CLEARSCREEN=23, 
		PRINT=24, SUM=25, DIFFERENCE=26, PRODUCT=27, QUOTIENT=28, REMAINDER=29, 
		MINUS=30, FACTORIAL=31, POWER=32, LOG=33, LOGN=34, SQRT=35, SQRTN=36, 
		RANDOM=37, ABS=38, ROUND=39, INT=40, CEILING=41, SIN=42, COS=43, TAN=44, 
		ASIN=45, ACOS=46, ATAN=47, EXP=48, MIN=49, MAX=50, HALF=51, TWICE=52, 
		SQUARE=53, CUBE=54, MAKE=55, IF=56, ELSE=57, WHILE=58, AND=59, OR=60, 
		NOT=61, LPAREN=62, RPAREN=63, TO=64, END=65, OUTPUT=66, FIRST=67, LAST=68, 
		BUTFIRST=69, BUTLAST=70, COUNT=71, ITEM=72, LISTCMD=73, SENTENCE=74, EMPTYQ=75, 
		CUT=76, MEMBERP=77, REMOVE=78, FPUT=79, LPUT=80, PICK=81, ORDER=82, REVERSE=83, 
		SKIPELEMENTS=84, TAKE=85, POINT=86, GETX=87, GETY=88, GETCOORD=89, REMOVEOBJECT=90, 
		CLEARALL=91, SEGMENT=92, GETLENGTH=93, LINE=94, CIRCLE=95, INTERSECT=96, 
		MIDPOINT=97, PERPENDICULAR=98, PARALLEL=99, POLYGON=100, ANGLEBISECTOR=101, 
		LINEBISECTOR=102, DISTANCE=103, AREA=104, SLOPE=105, ANGLE=106, DIVIDE=107, 
		MULTIPLO=108, VAR=109, WORD=110, STRINGWORD=111, NUMBER=112, COMMENT=113, 
		WS=114;
	public const int
		RULE_program = 0, RULE_statement = 1, RULE_simpleCommand = 2, RULE_printArgs = 3, 
		RULE_repeatStmt = 4, RULE_ifStmt = 5, RULE_ifElseStmt = 6, RULE_whileStmt = 7, 
		RULE_block = 8, RULE_procedureDef = 9, RULE_paramList = 10, RULE_procedureCall = 11, 
		RULE_expr = 12, RULE_unaryExpr = 13, RULE_atom = 14, RULE_list = 15, RULE_listItem = 16, 
		RULE_commentStatement = 17, RULE_boolExpr = 18, RULE_boolTerm = 19, RULE_boolFactor = 20, 
		RULE_comparison = 21, RULE_comparator = 22;
	public static readonly string[] ruleNames = {
		"program", "statement", "simpleCommand", "printArgs", "repeatStmt", "ifStmt", 
		"ifElseStmt", "whileStmt", "block", "procedureDef", "paramList", "procedureCall", 
		"expr", "unaryExpr", "atom", "list", "listItem", "commentStatement", "boolExpr", 
		"boolTerm", "boolFactor", "comparison", "comparator"
	};

	private static readonly string[] _LiteralNames = {
		null, "'['", "']'", "'-'", "'>'", "'<'", "'='", "'>='", "'<='", "'!='", 
		null, null, null, null, null, null, null, null, null, null, 
		null, null, null, null, null, null, null, null, null, null, 
		null, null, null, null, null, null, null, null, null, null, 
		null, null, null, null, null, null, null, null, null, null, 
		null, null, null, null, null, null, null, null, null, null, 
		null, null, "'('", "')'"
	};
	private static readonly string[] _SymbolicNames = {
		null, null, null, null, null, null, null, null, null, null, "FD", "RT", 
		"LT", "REPEAT", "PENUP", "PENDOWN", "SETPENCOLOR", "LEVEL", "SHOWPOS", 
		"HIDEPOS", "SETPOS", "SETHEADING", "HOME", "CLEARSCREEN", "PRINT", "SUM", 
		"DIFFERENCE", "PRODUCT", "QUOTIENT", "REMAINDER", "MINUS", "FACTORIAL", 
		"POWER", "LOG", "LOGN", "SQRT", "SQRTN", "RANDOM", "ABS", "ROUND", "INT", 
		"CEILING", "SIN", "COS", "TAN", "ASIN", "ACOS", "ATAN", "EXP", "MIN", 
		"MAX", "HALF", "TWICE", "SQUARE", "CUBE", "MAKE", "IF", "ELSE", "WHILE", 
		"AND", "OR", "NOT", "LPAREN", "RPAREN", "TO", "END", "OUTPUT", "FIRST", 
		"LAST", "BUTFIRST", "BUTLAST", "COUNT", "ITEM", "LISTCMD", "SENTENCE", 
		"EMPTYQ", "CUT", "MEMBERP", "REMOVE", "FPUT", "LPUT", "PICK", "ORDER", 
		"REVERSE", "SKIPELEMENTS", "TAKE", "POINT", "GETX", "GETY", "GETCOORD", 
		"REMOVEOBJECT", "CLEARALL", "SEGMENT", "GETLENGTH", "LINE", "CIRCLE", 
		"INTERSECT", "MIDPOINT", "PERPENDICULAR", "PARALLEL", "POLYGON", "ANGLEBISECTOR", 
		"LINEBISECTOR", "DISTANCE", "AREA", "SLOPE", "ANGLE", "DIVIDE", "MULTIPLO", 
		"VAR", "WORD", "STRINGWORD", "NUMBER", "COMMENT", "WS"
	};
	public static readonly IVocabulary DefaultVocabulary = new Vocabulary(_LiteralNames, _SymbolicNames);

	[NotNull]
	public override IVocabulary Vocabulary
	{
		get
		{
			return DefaultVocabulary;
		}
	}

	public override string GrammarFileName { get { return "Logo.g4"; } }

	public override string[] RuleNames { get { return ruleNames; } }

	public override int[] SerializedAtn { get { return _serializedATN; } }

	static LogoParser() {
		decisionToDFA = new DFA[_ATN.NumberOfDecisions];
		for (int i = 0; i < _ATN.NumberOfDecisions; i++) {
			decisionToDFA[i] = new DFA(_ATN.GetDecisionState(i), i);
		}
	}

		public LogoParser(ITokenStream input) : this(input, Console.Out, Console.Error) { }

		public LogoParser(ITokenStream input, TextWriter output, TextWriter errorOutput)
		: base(input, output, errorOutput)
	{
		Interpreter = new ParserATNSimulator(this, _ATN, decisionToDFA, sharedContextCache);
	}

	public partial class ProgramContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode Eof() { return GetToken(LogoParser.Eof, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ProcedureDefContext[] procedureDef() {
			return GetRuleContexts<ProcedureDefContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ProcedureDefContext procedureDef(int i) {
			return GetRuleContext<ProcedureDefContext>(i);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public StatementContext[] statement() {
			return GetRuleContexts<StatementContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public StatementContext statement(int i) {
			return GetRuleContext<StatementContext>(i);
		}
		public ProgramContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_program; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterProgram(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitProgram(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitProgram(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ProgramContext program() {
		ProgramContext _localctx = new ProgramContext(Context, State);
		EnterRule(_localctx, 0, RULE_program);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 50;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while ((((_la) & ~0x3f) == 0 && ((1L << _la) & 432345564227566602L) != 0) || ((((_la - 64)) & ~0x3f) == 0 && ((1L << (_la - 64)) & 1099511627775997L) != 0)) {
				{
				State = 48;
				ErrorHandler.Sync(this);
				switch ( Interpreter.AdaptivePredict(TokenStream,0,Context) ) {
				case 1:
					{
					State = 46;
					procedureDef();
					}
					break;
				case 2:
					{
					State = 47;
					statement();
					}
					break;
				}
				}
				State = 52;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			State = 53;
			Match(Eof);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class StatementContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public SimpleCommandContext simpleCommand() {
			return GetRuleContext<SimpleCommandContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public RepeatStmtContext repeatStmt() {
			return GetRuleContext<RepeatStmtContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public IfStmtContext ifStmt() {
			return GetRuleContext<IfStmtContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public IfElseStmtContext ifElseStmt() {
			return GetRuleContext<IfElseStmtContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public WhileStmtContext whileStmt() {
			return GetRuleContext<WhileStmtContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ProcedureDefContext procedureDef() {
			return GetRuleContext<ProcedureDefContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext expr() {
			return GetRuleContext<ExprContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public CommentStatementContext commentStatement() {
			return GetRuleContext<CommentStatementContext>(0);
		}
		public StatementContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_statement; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterStatement(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitStatement(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitStatement(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public StatementContext statement() {
		StatementContext _localctx = new StatementContext(Context, State);
		EnterRule(_localctx, 2, RULE_statement);
		try {
			State = 63;
			ErrorHandler.Sync(this);
			switch ( Interpreter.AdaptivePredict(TokenStream,2,Context) ) {
			case 1:
				EnterOuterAlt(_localctx, 1);
				{
				State = 55;
				simpleCommand();
				}
				break;
			case 2:
				EnterOuterAlt(_localctx, 2);
				{
				State = 56;
				repeatStmt();
				}
				break;
			case 3:
				EnterOuterAlt(_localctx, 3);
				{
				State = 57;
				ifStmt();
				}
				break;
			case 4:
				EnterOuterAlt(_localctx, 4);
				{
				State = 58;
				ifElseStmt();
				}
				break;
			case 5:
				EnterOuterAlt(_localctx, 5);
				{
				State = 59;
				whileStmt();
				}
				break;
			case 6:
				EnterOuterAlt(_localctx, 6);
				{
				State = 60;
				procedureDef();
				}
				break;
			case 7:
				EnterOuterAlt(_localctx, 7);
				{
				State = 61;
				expr();
				}
				break;
			case 8:
				EnterOuterAlt(_localctx, 8);
				{
				State = 62;
				commentStatement();
				}
				break;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class SimpleCommandContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode FD() { return GetToken(LogoParser.FD, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext[] expr() {
			return GetRuleContexts<ExprContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext expr(int i) {
			return GetRuleContext<ExprContext>(i);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode RT() { return GetToken(LogoParser.RT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LT() { return GetToken(LogoParser.LT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode PENUP() { return GetToken(LogoParser.PENUP, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode PENDOWN() { return GetToken(LogoParser.PENDOWN, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SETPENCOLOR() { return GetToken(LogoParser.SETPENCOLOR, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SHOWPOS() { return GetToken(LogoParser.SHOWPOS, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode HIDEPOS() { return GetToken(LogoParser.HIDEPOS, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SETPOS() { return GetToken(LogoParser.SETPOS, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SETHEADING() { return GetToken(LogoParser.SETHEADING, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LEVEL() { return GetToken(LogoParser.LEVEL, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode HOME() { return GetToken(LogoParser.HOME, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode CLEARSCREEN() { return GetToken(LogoParser.CLEARSCREEN, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode PRINT() { return GetToken(LogoParser.PRINT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public PrintArgsContext printArgs() {
			return GetRuleContext<PrintArgsContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode MAKE() { return GetToken(LogoParser.MAKE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode STRINGWORD() { return GetToken(LogoParser.STRINGWORD, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode FIRST() { return GetToken(LogoParser.FIRST, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LAST() { return GetToken(LogoParser.LAST, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode BUTFIRST() { return GetToken(LogoParser.BUTFIRST, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode BUTLAST() { return GetToken(LogoParser.BUTLAST, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode COUNT() { return GetToken(LogoParser.COUNT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ITEM() { return GetToken(LogoParser.ITEM, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LISTCMD() { return GetToken(LogoParser.LISTCMD, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SENTENCE() { return GetToken(LogoParser.SENTENCE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode EMPTYQ() { return GetToken(LogoParser.EMPTYQ, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode CUT() { return GetToken(LogoParser.CUT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode MEMBERP() { return GetToken(LogoParser.MEMBERP, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode REMOVE() { return GetToken(LogoParser.REMOVE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode FPUT() { return GetToken(LogoParser.FPUT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LPUT() { return GetToken(LogoParser.LPUT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode PICK() { return GetToken(LogoParser.PICK, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ORDER() { return GetToken(LogoParser.ORDER, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode REVERSE() { return GetToken(LogoParser.REVERSE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SKIPELEMENTS() { return GetToken(LogoParser.SKIPELEMENTS, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode TAKE() { return GetToken(LogoParser.TAKE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode POINT() { return GetToken(LogoParser.POINT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode GETX() { return GetToken(LogoParser.GETX, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode GETY() { return GetToken(LogoParser.GETY, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode GETCOORD() { return GetToken(LogoParser.GETCOORD, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode REMOVEOBJECT() { return GetToken(LogoParser.REMOVEOBJECT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode CLEARALL() { return GetToken(LogoParser.CLEARALL, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SEGMENT() { return GetToken(LogoParser.SEGMENT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode GETLENGTH() { return GetToken(LogoParser.GETLENGTH, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LINE() { return GetToken(LogoParser.LINE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode CIRCLE() { return GetToken(LogoParser.CIRCLE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode INTERSECT() { return GetToken(LogoParser.INTERSECT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode MIDPOINT() { return GetToken(LogoParser.MIDPOINT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode PERPENDICULAR() { return GetToken(LogoParser.PERPENDICULAR, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode PARALLEL() { return GetToken(LogoParser.PARALLEL, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode POLYGON() { return GetToken(LogoParser.POLYGON, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ANGLEBISECTOR() { return GetToken(LogoParser.ANGLEBISECTOR, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LINEBISECTOR() { return GetToken(LogoParser.LINEBISECTOR, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode DISTANCE() { return GetToken(LogoParser.DISTANCE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode AREA() { return GetToken(LogoParser.AREA, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SLOPE() { return GetToken(LogoParser.SLOPE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ANGLE() { return GetToken(LogoParser.ANGLE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode OUTPUT() { return GetToken(LogoParser.OUTPUT, 0); }
		public SimpleCommandContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_simpleCommand; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterSimpleCommand(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitSimpleCommand(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSimpleCommand(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public SimpleCommandContext simpleCommand() {
		SimpleCommandContext _localctx = new SimpleCommandContext(Context, State);
		EnterRule(_localctx, 4, RULE_simpleCommand);
		int _alt;
		try {
			State = 283;
			ErrorHandler.Sync(this);
			switch ( Interpreter.AdaptivePredict(TokenStream,7,Context) ) {
			case 1:
				EnterOuterAlt(_localctx, 1);
				{
				State = 65;
				Match(FD);
				State = 66;
				expr();
				}
				break;
			case 2:
				EnterOuterAlt(_localctx, 2);
				{
				State = 67;
				Match(RT);
				State = 68;
				expr();
				}
				break;
			case 3:
				EnterOuterAlt(_localctx, 3);
				{
				State = 69;
				Match(LT);
				State = 70;
				expr();
				}
				break;
			case 4:
				EnterOuterAlt(_localctx, 4);
				{
				State = 71;
				Match(PENUP);
				}
				break;
			case 5:
				EnterOuterAlt(_localctx, 5);
				{
				State = 72;
				Match(PENDOWN);
				}
				break;
			case 6:
				EnterOuterAlt(_localctx, 6);
				{
				State = 73;
				Match(SETPENCOLOR);
				State = 74;
				expr();
				}
				break;
			case 7:
				EnterOuterAlt(_localctx, 7);
				{
				State = 75;
				Match(SHOWPOS);
				}
				break;
			case 8:
				EnterOuterAlt(_localctx, 8);
				{
				State = 76;
				Match(HIDEPOS);
				}
				break;
			case 9:
				EnterOuterAlt(_localctx, 9);
				{
				State = 77;
				Match(SETPOS);
				State = 78;
				expr();
				}
				break;
			case 10:
				EnterOuterAlt(_localctx, 10);
				{
				State = 79;
				Match(SETHEADING);
				State = 80;
				expr();
				}
				break;
			case 11:
				EnterOuterAlt(_localctx, 11);
				{
				State = 81;
				Match(LEVEL);
				State = 82;
				expr();
				}
				break;
			case 12:
				EnterOuterAlt(_localctx, 12);
				{
				State = 83;
				Match(HOME);
				}
				break;
			case 13:
				EnterOuterAlt(_localctx, 13);
				{
				State = 84;
				Match(CLEARSCREEN);
				}
				break;
			case 14:
				EnterOuterAlt(_localctx, 14);
				{
				State = 85;
				Match(PRINT);
				State = 86;
				printArgs();
				}
				break;
			case 15:
				EnterOuterAlt(_localctx, 15);
				{
				State = 87;
				Match(MAKE);
				State = 88;
				Match(STRINGWORD);
				State = 89;
				expr();
				}
				break;
			case 16:
				EnterOuterAlt(_localctx, 16);
				{
				State = 90;
				Match(FIRST);
				State = 91;
				expr();
				}
				break;
			case 17:
				EnterOuterAlt(_localctx, 17);
				{
				State = 92;
				Match(LAST);
				State = 93;
				expr();
				}
				break;
			case 18:
				EnterOuterAlt(_localctx, 18);
				{
				State = 94;
				Match(BUTFIRST);
				State = 95;
				expr();
				}
				break;
			case 19:
				EnterOuterAlt(_localctx, 19);
				{
				State = 96;
				Match(BUTLAST);
				State = 97;
				expr();
				}
				break;
			case 20:
				EnterOuterAlt(_localctx, 20);
				{
				State = 98;
				Match(COUNT);
				State = 99;
				expr();
				}
				break;
			case 21:
				EnterOuterAlt(_localctx, 21);
				{
				State = 100;
				Match(ITEM);
				State = 101;
				expr();
				State = 102;
				expr();
				}
				break;
			case 22:
				EnterOuterAlt(_localctx, 22);
				{
				State = 104;
				Match(LISTCMD);
				State = 106;
				ErrorHandler.Sync(this);
				_alt = 1;
				do {
					switch (_alt) {
					case 1:
						{
						{
						State = 105;
						expr();
						}
						}
						break;
					default:
						throw new NoViableAltException(this);
					}
					State = 108;
					ErrorHandler.Sync(this);
					_alt = Interpreter.AdaptivePredict(TokenStream,3,Context);
				} while ( _alt!=2 && _alt!=global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER );
				}
				break;
			case 23:
				EnterOuterAlt(_localctx, 23);
				{
				State = 110;
				Match(SENTENCE);
				State = 112;
				ErrorHandler.Sync(this);
				_alt = 1;
				do {
					switch (_alt) {
					case 1:
						{
						{
						State = 111;
						expr();
						}
						}
						break;
					default:
						throw new NoViableAltException(this);
					}
					State = 114;
					ErrorHandler.Sync(this);
					_alt = Interpreter.AdaptivePredict(TokenStream,4,Context);
				} while ( _alt!=2 && _alt!=global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER );
				}
				break;
			case 24:
				EnterOuterAlt(_localctx, 24);
				{
				State = 116;
				Match(EMPTYQ);
				State = 117;
				expr();
				}
				break;
			case 25:
				EnterOuterAlt(_localctx, 25);
				{
				State = 118;
				Match(CUT);
				State = 119;
				expr();
				State = 120;
				expr();
				}
				break;
			case 26:
				EnterOuterAlt(_localctx, 26);
				{
				State = 122;
				Match(MEMBERP);
				State = 123;
				expr();
				State = 124;
				expr();
				}
				break;
			case 27:
				EnterOuterAlt(_localctx, 27);
				{
				State = 126;
				Match(REMOVE);
				State = 127;
				expr();
				State = 128;
				expr();
				}
				break;
			case 28:
				EnterOuterAlt(_localctx, 28);
				{
				State = 130;
				Match(FPUT);
				State = 131;
				expr();
				State = 132;
				expr();
				}
				break;
			case 29:
				EnterOuterAlt(_localctx, 29);
				{
				State = 134;
				Match(LPUT);
				State = 135;
				expr();
				State = 136;
				expr();
				}
				break;
			case 30:
				EnterOuterAlt(_localctx, 30);
				{
				State = 138;
				Match(PICK);
				State = 139;
				expr();
				}
				break;
			case 31:
				EnterOuterAlt(_localctx, 31);
				{
				State = 140;
				Match(ORDER);
				State = 141;
				expr();
				}
				break;
			case 32:
				EnterOuterAlt(_localctx, 32);
				{
				State = 142;
				Match(REVERSE);
				State = 143;
				expr();
				}
				break;
			case 33:
				EnterOuterAlt(_localctx, 33);
				{
				State = 144;
				Match(SKIPELEMENTS);
				State = 145;
				expr();
				State = 146;
				expr();
				}
				break;
			case 34:
				EnterOuterAlt(_localctx, 34);
				{
				State = 148;
				Match(TAKE);
				State = 149;
				expr();
				State = 150;
				expr();
				}
				break;
			case 35:
				EnterOuterAlt(_localctx, 35);
				{
				State = 152;
				Match(POINT);
				State = 153;
				Match(STRINGWORD);
				State = 154;
				expr();
				}
				break;
			case 36:
				EnterOuterAlt(_localctx, 36);
				{
				State = 155;
				Match(POINT);
				State = 156;
				expr();
				}
				break;
			case 37:
				EnterOuterAlt(_localctx, 37);
				{
				State = 157;
				Match(GETX);
				State = 158;
				expr();
				}
				break;
			case 38:
				EnterOuterAlt(_localctx, 38);
				{
				State = 159;
				Match(GETY);
				State = 160;
				expr();
				}
				break;
			case 39:
				EnterOuterAlt(_localctx, 39);
				{
				State = 161;
				Match(GETCOORD);
				State = 162;
				expr();
				}
				break;
			case 40:
				EnterOuterAlt(_localctx, 40);
				{
				State = 163;
				Match(REMOVEOBJECT);
				State = 164;
				expr();
				}
				break;
			case 41:
				EnterOuterAlt(_localctx, 41);
				{
				State = 165;
				Match(CLEARALL);
				}
				break;
			case 42:
				EnterOuterAlt(_localctx, 42);
				{
				State = 166;
				Match(SEGMENT);
				State = 167;
				Match(STRINGWORD);
				State = 168;
				expr();
				State = 169;
				expr();
				}
				break;
			case 43:
				EnterOuterAlt(_localctx, 43);
				{
				State = 171;
				Match(SEGMENT);
				State = 172;
				expr();
				State = 173;
				expr();
				}
				break;
			case 44:
				EnterOuterAlt(_localctx, 44);
				{
				State = 175;
				Match(GETLENGTH);
				State = 176;
				expr();
				}
				break;
			case 45:
				EnterOuterAlt(_localctx, 45);
				{
				State = 177;
				Match(LINE);
				State = 178;
				Match(STRINGWORD);
				State = 179;
				expr();
				State = 180;
				expr();
				}
				break;
			case 46:
				EnterOuterAlt(_localctx, 46);
				{
				State = 182;
				Match(LINE);
				State = 183;
				expr();
				State = 184;
				expr();
				}
				break;
			case 47:
				EnterOuterAlt(_localctx, 47);
				{
				State = 186;
				Match(CIRCLE);
				State = 187;
				Match(STRINGWORD);
				State = 188;
				expr();
				State = 189;
				expr();
				}
				break;
			case 48:
				EnterOuterAlt(_localctx, 48);
				{
				State = 191;
				Match(CIRCLE);
				State = 192;
				expr();
				State = 193;
				expr();
				}
				break;
			case 49:
				EnterOuterAlt(_localctx, 49);
				{
				State = 195;
				Match(INTERSECT);
				State = 196;
				Match(STRINGWORD);
				State = 197;
				expr();
				State = 198;
				expr();
				}
				break;
			case 50:
				EnterOuterAlt(_localctx, 50);
				{
				State = 200;
				Match(INTERSECT);
				State = 201;
				expr();
				State = 202;
				expr();
				}
				break;
			case 51:
				EnterOuterAlt(_localctx, 51);
				{
				State = 204;
				Match(MIDPOINT);
				State = 205;
				Match(STRINGWORD);
				State = 206;
				expr();
				State = 207;
				expr();
				}
				break;
			case 52:
				EnterOuterAlt(_localctx, 52);
				{
				State = 209;
				Match(MIDPOINT);
				State = 210;
				expr();
				State = 211;
				expr();
				}
				break;
			case 53:
				EnterOuterAlt(_localctx, 53);
				{
				State = 213;
				Match(PERPENDICULAR);
				State = 214;
				Match(STRINGWORD);
				State = 215;
				expr();
				State = 216;
				expr();
				}
				break;
			case 54:
				EnterOuterAlt(_localctx, 54);
				{
				State = 218;
				Match(PERPENDICULAR);
				State = 219;
				expr();
				State = 220;
				expr();
				}
				break;
			case 55:
				EnterOuterAlt(_localctx, 55);
				{
				State = 222;
				Match(PARALLEL);
				State = 223;
				Match(STRINGWORD);
				State = 224;
				expr();
				State = 225;
				expr();
				}
				break;
			case 56:
				EnterOuterAlt(_localctx, 56);
				{
				State = 227;
				Match(PARALLEL);
				State = 228;
				expr();
				State = 229;
				expr();
				}
				break;
			case 57:
				EnterOuterAlt(_localctx, 57);
				{
				State = 231;
				Match(POLYGON);
				State = 232;
				Match(STRINGWORD);
				State = 233;
				expr();
				State = 234;
				expr();
				State = 236;
				ErrorHandler.Sync(this);
				_alt = 1;
				do {
					switch (_alt) {
					case 1:
						{
						{
						State = 235;
						expr();
						}
						}
						break;
					default:
						throw new NoViableAltException(this);
					}
					State = 238;
					ErrorHandler.Sync(this);
					_alt = Interpreter.AdaptivePredict(TokenStream,5,Context);
				} while ( _alt!=2 && _alt!=global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER );
				}
				break;
			case 58:
				EnterOuterAlt(_localctx, 58);
				{
				State = 240;
				Match(POLYGON);
				State = 241;
				expr();
				State = 242;
				expr();
				State = 244;
				ErrorHandler.Sync(this);
				_alt = 1;
				do {
					switch (_alt) {
					case 1:
						{
						{
						State = 243;
						expr();
						}
						}
						break;
					default:
						throw new NoViableAltException(this);
					}
					State = 246;
					ErrorHandler.Sync(this);
					_alt = Interpreter.AdaptivePredict(TokenStream,6,Context);
				} while ( _alt!=2 && _alt!=global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER );
				}
				break;
			case 59:
				EnterOuterAlt(_localctx, 59);
				{
				State = 248;
				Match(ANGLEBISECTOR);
				State = 249;
				Match(STRINGWORD);
				State = 250;
				expr();
				State = 251;
				expr();
				State = 252;
				expr();
				}
				break;
			case 60:
				EnterOuterAlt(_localctx, 60);
				{
				State = 254;
				Match(ANGLEBISECTOR);
				State = 255;
				expr();
				State = 256;
				expr();
				State = 257;
				expr();
				}
				break;
			case 61:
				EnterOuterAlt(_localctx, 61);
				{
				State = 259;
				Match(LINEBISECTOR);
				State = 260;
				Match(STRINGWORD);
				State = 261;
				expr();
				State = 262;
				expr();
				}
				break;
			case 62:
				EnterOuterAlt(_localctx, 62);
				{
				State = 264;
				Match(LINEBISECTOR);
				State = 265;
				expr();
				State = 266;
				expr();
				}
				break;
			case 63:
				EnterOuterAlt(_localctx, 63);
				{
				State = 268;
				Match(DISTANCE);
				State = 269;
				expr();
				State = 270;
				expr();
				}
				break;
			case 64:
				EnterOuterAlt(_localctx, 64);
				{
				State = 272;
				Match(AREA);
				State = 273;
				expr();
				}
				break;
			case 65:
				EnterOuterAlt(_localctx, 65);
				{
				State = 274;
				Match(SLOPE);
				State = 275;
				expr();
				}
				break;
			case 66:
				EnterOuterAlt(_localctx, 66);
				{
				State = 276;
				Match(ANGLE);
				State = 277;
				expr();
				State = 278;
				expr();
				State = 279;
				expr();
				}
				break;
			case 67:
				EnterOuterAlt(_localctx, 67);
				{
				State = 281;
				Match(OUTPUT);
				State = 282;
				expr();
				}
				break;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class PrintArgsContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext[] expr() {
			return GetRuleContexts<ExprContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext expr(int i) {
			return GetRuleContext<ExprContext>(i);
		}
		public PrintArgsContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_printArgs; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterPrintArgs(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitPrintArgs(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitPrintArgs(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public PrintArgsContext printArgs() {
		PrintArgsContext _localctx = new PrintArgsContext(Context, State);
		EnterRule(_localctx, 6, RULE_printArgs);
		int _alt;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 286;
			ErrorHandler.Sync(this);
			_alt = 1;
			do {
				switch (_alt) {
				case 1:
					{
					{
					State = 285;
					expr();
					}
					}
					break;
				default:
					throw new NoViableAltException(this);
				}
				State = 288;
				ErrorHandler.Sync(this);
				_alt = Interpreter.AdaptivePredict(TokenStream,8,Context);
			} while ( _alt!=2 && _alt!=global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER );
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class RepeatStmtContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode REPEAT() { return GetToken(LogoParser.REPEAT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext expr() {
			return GetRuleContext<ExprContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public BlockContext block() {
			return GetRuleContext<BlockContext>(0);
		}
		public RepeatStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_repeatStmt; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterRepeatStmt(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitRepeatStmt(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRepeatStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public RepeatStmtContext repeatStmt() {
		RepeatStmtContext _localctx = new RepeatStmtContext(Context, State);
		EnterRule(_localctx, 8, RULE_repeatStmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 290;
			Match(REPEAT);
			State = 291;
			expr();
			State = 292;
			block();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class IfStmtContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode IF() { return GetToken(LogoParser.IF, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public BoolExprContext boolExpr() {
			return GetRuleContext<BoolExprContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public BlockContext block() {
			return GetRuleContext<BlockContext>(0);
		}
		public IfStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_ifStmt; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterIfStmt(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitIfStmt(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitIfStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public IfStmtContext ifStmt() {
		IfStmtContext _localctx = new IfStmtContext(Context, State);
		EnterRule(_localctx, 10, RULE_ifStmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 294;
			Match(IF);
			State = 295;
			boolExpr();
			State = 296;
			block();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class IfElseStmtContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode IF() { return GetToken(LogoParser.IF, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public BoolExprContext boolExpr() {
			return GetRuleContext<BoolExprContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public BlockContext[] block() {
			return GetRuleContexts<BlockContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public BlockContext block(int i) {
			return GetRuleContext<BlockContext>(i);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ELSE() { return GetToken(LogoParser.ELSE, 0); }
		public IfElseStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_ifElseStmt; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterIfElseStmt(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitIfElseStmt(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitIfElseStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public IfElseStmtContext ifElseStmt() {
		IfElseStmtContext _localctx = new IfElseStmtContext(Context, State);
		EnterRule(_localctx, 12, RULE_ifElseStmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 298;
			Match(IF);
			State = 299;
			boolExpr();
			State = 300;
			block();
			State = 301;
			Match(ELSE);
			State = 302;
			block();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class WhileStmtContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode WHILE() { return GetToken(LogoParser.WHILE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public BoolExprContext boolExpr() {
			return GetRuleContext<BoolExprContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public BlockContext block() {
			return GetRuleContext<BlockContext>(0);
		}
		public WhileStmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_whileStmt; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterWhileStmt(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitWhileStmt(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitWhileStmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public WhileStmtContext whileStmt() {
		WhileStmtContext _localctx = new WhileStmtContext(Context, State);
		EnterRule(_localctx, 14, RULE_whileStmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 304;
			Match(WHILE);
			State = 305;
			boolExpr();
			State = 306;
			block();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class BlockContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public StatementContext[] statement() {
			return GetRuleContexts<StatementContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public StatementContext statement(int i) {
			return GetRuleContext<StatementContext>(i);
		}
		public BlockContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_block; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterBlock(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitBlock(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitBlock(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public BlockContext block() {
		BlockContext _localctx = new BlockContext(Context, State);
		EnterRule(_localctx, 16, RULE_block);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 308;
			Match(T__0);
			State = 312;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while ((((_la) & ~0x3f) == 0 && ((1L << _la) & 432345564227566602L) != 0) || ((((_la - 64)) & ~0x3f) == 0 && ((1L << (_la - 64)) & 1099511627775997L) != 0)) {
				{
				{
				State = 309;
				statement();
				}
				}
				State = 314;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			State = 315;
			Match(T__1);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ProcedureDefContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode TO() { return GetToken(LogoParser.TO, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode WORD() { return GetToken(LogoParser.WORD, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode END() { return GetToken(LogoParser.END, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ParamListContext paramList() {
			return GetRuleContext<ParamListContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public StatementContext[] statement() {
			return GetRuleContexts<StatementContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public StatementContext statement(int i) {
			return GetRuleContext<StatementContext>(i);
		}
		public ProcedureDefContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_procedureDef; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterProcedureDef(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitProcedureDef(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitProcedureDef(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ProcedureDefContext procedureDef() {
		ProcedureDefContext _localctx = new ProcedureDefContext(Context, State);
		EnterRule(_localctx, 18, RULE_procedureDef);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 317;
			Match(TO);
			State = 318;
			Match(WORD);
			State = 320;
			ErrorHandler.Sync(this);
			switch ( Interpreter.AdaptivePredict(TokenStream,10,Context) ) {
			case 1:
				{
				State = 319;
				paramList();
				}
				break;
			}
			State = 325;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while ((((_la) & ~0x3f) == 0 && ((1L << _la) & 432345564227566602L) != 0) || ((((_la - 64)) & ~0x3f) == 0 && ((1L << (_la - 64)) & 1099511627775997L) != 0)) {
				{
				{
				State = 322;
				statement();
				}
				}
				State = 327;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			State = 328;
			Match(END);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ParamListContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode[] VAR() { return GetTokens(LogoParser.VAR); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode VAR(int i) {
			return GetToken(LogoParser.VAR, i);
		}
		public ParamListContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_paramList; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterParamList(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitParamList(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitParamList(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ParamListContext paramList() {
		ParamListContext _localctx = new ParamListContext(Context, State);
		EnterRule(_localctx, 20, RULE_paramList);
		int _alt;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 331;
			ErrorHandler.Sync(this);
			_alt = 1;
			do {
				switch (_alt) {
				case 1:
					{
					{
					State = 330;
					Match(VAR);
					}
					}
					break;
				default:
					throw new NoViableAltException(this);
				}
				State = 333;
				ErrorHandler.Sync(this);
				_alt = Interpreter.AdaptivePredict(TokenStream,12,Context);
			} while ( _alt!=2 && _alt!=global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER );
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ProcedureCallContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode WORD() { return GetToken(LogoParser.WORD, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext[] expr() {
			return GetRuleContexts<ExprContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext expr(int i) {
			return GetRuleContext<ExprContext>(i);
		}
		public ProcedureCallContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_procedureCall; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterProcedureCall(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitProcedureCall(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitProcedureCall(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ProcedureCallContext procedureCall() {
		ProcedureCallContext _localctx = new ProcedureCallContext(Context, State);
		EnterRule(_localctx, 22, RULE_procedureCall);
		int _alt;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 335;
			Match(WORD);
			State = 339;
			ErrorHandler.Sync(this);
			_alt = Interpreter.AdaptivePredict(TokenStream,13,Context);
			while ( _alt!=2 && _alt!=global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER ) {
				if ( _alt==1 ) {
					{
					{
					State = 336;
					expr();
					}
					}
				}
				State = 341;
				ErrorHandler.Sync(this);
				_alt = Interpreter.AdaptivePredict(TokenStream,13,Context);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ExprContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public UnaryExprContext unaryExpr() {
			return GetRuleContext<UnaryExprContext>(0);
		}
		public ExprContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_expr; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitExpr(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ExprContext expr() {
		ExprContext _localctx = new ExprContext(Context, State);
		EnterRule(_localctx, 24, RULE_expr);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 342;
			unaryExpr();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class UnaryExprContext : ParserRuleContext {
		public UnaryExprContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_unaryExpr; } }
	 
		public UnaryExprContext() { }
		public virtual void CopyFrom(UnaryExprContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class NegExprContext : UnaryExprContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public UnaryExprContext unaryExpr() {
			return GetRuleContext<UnaryExprContext>(0);
		}
		public NegExprContext(UnaryExprContext context) { CopyFrom(context); }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterNegExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitNegExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNegExpr(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class AtomExprContext : UnaryExprContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public AtomContext atom() {
			return GetRuleContext<AtomContext>(0);
		}
		public AtomExprContext(UnaryExprContext context) { CopyFrom(context); }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterAtomExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitAtomExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitAtomExpr(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public UnaryExprContext unaryExpr() {
		UnaryExprContext _localctx = new UnaryExprContext(Context, State);
		EnterRule(_localctx, 26, RULE_unaryExpr);
		try {
			State = 347;
			ErrorHandler.Sync(this);
			switch (TokenStream.LA(1)) {
			case T__2:
				_localctx = new NegExprContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 344;
				Match(T__2);
				State = 345;
				unaryExpr();
				}
				break;
			case T__0:
			case SUM:
			case DIFFERENCE:
			case PRODUCT:
			case QUOTIENT:
			case REMAINDER:
			case MINUS:
			case FACTORIAL:
			case POWER:
			case LOG:
			case LOGN:
			case SQRT:
			case SQRTN:
			case RANDOM:
			case ABS:
			case ROUND:
			case INT:
			case CEILING:
			case SIN:
			case COS:
			case TAN:
			case ASIN:
			case ACOS:
			case ATAN:
			case EXP:
			case MIN:
			case MAX:
			case HALF:
			case TWICE:
			case SQUARE:
			case CUBE:
			case FIRST:
			case LAST:
			case BUTFIRST:
			case BUTLAST:
			case COUNT:
			case ITEM:
			case LISTCMD:
			case SENTENCE:
			case EMPTYQ:
			case CUT:
			case MEMBERP:
			case REMOVE:
			case FPUT:
			case LPUT:
			case PICK:
			case ORDER:
			case REVERSE:
			case SKIPELEMENTS:
			case TAKE:
			case GETX:
			case GETY:
			case GETCOORD:
			case GETLENGTH:
			case DISTANCE:
			case AREA:
			case SLOPE:
			case ANGLE:
			case VAR:
			case WORD:
			case STRINGWORD:
			case NUMBER:
				_localctx = new AtomExprContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				State = 346;
				atom();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class AtomContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode NUMBER() { return GetToken(LogoParser.NUMBER, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode STRINGWORD() { return GetToken(LogoParser.STRINGWORD, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode VAR() { return GetToken(LogoParser.VAR, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SUM() { return GetToken(LogoParser.SUM, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext[] expr() {
			return GetRuleContexts<ExprContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext expr(int i) {
			return GetRuleContext<ExprContext>(i);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode DIFFERENCE() { return GetToken(LogoParser.DIFFERENCE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode PRODUCT() { return GetToken(LogoParser.PRODUCT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode QUOTIENT() { return GetToken(LogoParser.QUOTIENT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode REMAINDER() { return GetToken(LogoParser.REMAINDER, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode MINUS() { return GetToken(LogoParser.MINUS, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode FACTORIAL() { return GetToken(LogoParser.FACTORIAL, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode POWER() { return GetToken(LogoParser.POWER, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LOG() { return GetToken(LogoParser.LOG, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LOGN() { return GetToken(LogoParser.LOGN, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SQRT() { return GetToken(LogoParser.SQRT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SQRTN() { return GetToken(LogoParser.SQRTN, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode HALF() { return GetToken(LogoParser.HALF, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode TWICE() { return GetToken(LogoParser.TWICE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SQUARE() { return GetToken(LogoParser.SQUARE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode CUBE() { return GetToken(LogoParser.CUBE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode RANDOM() { return GetToken(LogoParser.RANDOM, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ABS() { return GetToken(LogoParser.ABS, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ROUND() { return GetToken(LogoParser.ROUND, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode INT() { return GetToken(LogoParser.INT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode CEILING() { return GetToken(LogoParser.CEILING, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SIN() { return GetToken(LogoParser.SIN, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode COS() { return GetToken(LogoParser.COS, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode TAN() { return GetToken(LogoParser.TAN, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ASIN() { return GetToken(LogoParser.ASIN, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ACOS() { return GetToken(LogoParser.ACOS, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ATAN() { return GetToken(LogoParser.ATAN, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode EXP() { return GetToken(LogoParser.EXP, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode MIN() { return GetToken(LogoParser.MIN, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode MAX() { return GetToken(LogoParser.MAX, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ListContext list() {
			return GetRuleContext<ListContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ProcedureCallContext procedureCall() {
			return GetRuleContext<ProcedureCallContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode FIRST() { return GetToken(LogoParser.FIRST, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LAST() { return GetToken(LogoParser.LAST, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode BUTFIRST() { return GetToken(LogoParser.BUTFIRST, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode BUTLAST() { return GetToken(LogoParser.BUTLAST, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode COUNT() { return GetToken(LogoParser.COUNT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ITEM() { return GetToken(LogoParser.ITEM, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LISTCMD() { return GetToken(LogoParser.LISTCMD, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SENTENCE() { return GetToken(LogoParser.SENTENCE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode EMPTYQ() { return GetToken(LogoParser.EMPTYQ, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode CUT() { return GetToken(LogoParser.CUT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode MEMBERP() { return GetToken(LogoParser.MEMBERP, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode REMOVE() { return GetToken(LogoParser.REMOVE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode FPUT() { return GetToken(LogoParser.FPUT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LPUT() { return GetToken(LogoParser.LPUT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode PICK() { return GetToken(LogoParser.PICK, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ORDER() { return GetToken(LogoParser.ORDER, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode REVERSE() { return GetToken(LogoParser.REVERSE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SKIPELEMENTS() { return GetToken(LogoParser.SKIPELEMENTS, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode TAKE() { return GetToken(LogoParser.TAKE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode GETX() { return GetToken(LogoParser.GETX, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode GETY() { return GetToken(LogoParser.GETY, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode GETCOORD() { return GetToken(LogoParser.GETCOORD, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode GETLENGTH() { return GetToken(LogoParser.GETLENGTH, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode DISTANCE() { return GetToken(LogoParser.DISTANCE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode AREA() { return GetToken(LogoParser.AREA, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode SLOPE() { return GetToken(LogoParser.SLOPE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode ANGLE() { return GetToken(LogoParser.ANGLE, 0); }
		public AtomContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_atom; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterAtom(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitAtom(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitAtom(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public AtomContext atom() {
		AtomContext _localctx = new AtomContext(Context, State);
		EnterRule(_localctx, 28, RULE_atom);
		int _alt;
		try {
			State = 517;
			ErrorHandler.Sync(this);
			switch (TokenStream.LA(1)) {
			case NUMBER:
				EnterOuterAlt(_localctx, 1);
				{
				State = 349;
				Match(NUMBER);
				}
				break;
			case STRINGWORD:
				EnterOuterAlt(_localctx, 2);
				{
				State = 350;
				Match(STRINGWORD);
				}
				break;
			case VAR:
				EnterOuterAlt(_localctx, 3);
				{
				State = 351;
				Match(VAR);
				}
				break;
			case SUM:
				EnterOuterAlt(_localctx, 4);
				{
				State = 352;
				Match(SUM);
				State = 353;
				expr();
				State = 354;
				expr();
				}
				break;
			case DIFFERENCE:
				EnterOuterAlt(_localctx, 5);
				{
				State = 356;
				Match(DIFFERENCE);
				State = 357;
				expr();
				State = 358;
				expr();
				}
				break;
			case PRODUCT:
				EnterOuterAlt(_localctx, 6);
				{
				State = 360;
				Match(PRODUCT);
				State = 361;
				expr();
				State = 362;
				expr();
				}
				break;
			case QUOTIENT:
				EnterOuterAlt(_localctx, 7);
				{
				State = 364;
				Match(QUOTIENT);
				State = 365;
				expr();
				State = 366;
				expr();
				}
				break;
			case REMAINDER:
				EnterOuterAlt(_localctx, 8);
				{
				State = 368;
				Match(REMAINDER);
				State = 369;
				expr();
				State = 370;
				expr();
				}
				break;
			case MINUS:
				EnterOuterAlt(_localctx, 9);
				{
				State = 372;
				Match(MINUS);
				State = 373;
				expr();
				}
				break;
			case FACTORIAL:
				EnterOuterAlt(_localctx, 10);
				{
				State = 374;
				Match(FACTORIAL);
				State = 375;
				expr();
				}
				break;
			case POWER:
				EnterOuterAlt(_localctx, 11);
				{
				State = 376;
				Match(POWER);
				State = 377;
				expr();
				State = 378;
				expr();
				}
				break;
			case LOG:
				EnterOuterAlt(_localctx, 12);
				{
				State = 380;
				Match(LOG);
				State = 381;
				expr();
				State = 382;
				expr();
				}
				break;
			case LOGN:
				EnterOuterAlt(_localctx, 13);
				{
				State = 384;
				Match(LOGN);
				State = 385;
				expr();
				}
				break;
			case SQRT:
				EnterOuterAlt(_localctx, 14);
				{
				State = 386;
				Match(SQRT);
				State = 387;
				expr();
				}
				break;
			case SQRTN:
				EnterOuterAlt(_localctx, 15);
				{
				State = 388;
				Match(SQRTN);
				State = 389;
				expr();
				State = 390;
				expr();
				}
				break;
			case HALF:
				EnterOuterAlt(_localctx, 16);
				{
				State = 392;
				Match(HALF);
				State = 393;
				expr();
				}
				break;
			case TWICE:
				EnterOuterAlt(_localctx, 17);
				{
				State = 394;
				Match(TWICE);
				State = 395;
				expr();
				}
				break;
			case SQUARE:
				EnterOuterAlt(_localctx, 18);
				{
				State = 396;
				Match(SQUARE);
				State = 397;
				expr();
				}
				break;
			case CUBE:
				EnterOuterAlt(_localctx, 19);
				{
				State = 398;
				Match(CUBE);
				State = 399;
				expr();
				}
				break;
			case RANDOM:
				EnterOuterAlt(_localctx, 20);
				{
				State = 400;
				Match(RANDOM);
				State = 401;
				expr();
				}
				break;
			case ABS:
				EnterOuterAlt(_localctx, 21);
				{
				State = 402;
				Match(ABS);
				State = 403;
				expr();
				}
				break;
			case ROUND:
				EnterOuterAlt(_localctx, 22);
				{
				State = 404;
				Match(ROUND);
				State = 405;
				expr();
				}
				break;
			case INT:
				EnterOuterAlt(_localctx, 23);
				{
				State = 406;
				Match(INT);
				State = 407;
				expr();
				}
				break;
			case CEILING:
				EnterOuterAlt(_localctx, 24);
				{
				State = 408;
				Match(CEILING);
				State = 409;
				expr();
				}
				break;
			case SIN:
				EnterOuterAlt(_localctx, 25);
				{
				State = 410;
				Match(SIN);
				State = 411;
				expr();
				}
				break;
			case COS:
				EnterOuterAlt(_localctx, 26);
				{
				State = 412;
				Match(COS);
				State = 413;
				expr();
				}
				break;
			case TAN:
				EnterOuterAlt(_localctx, 27);
				{
				State = 414;
				Match(TAN);
				State = 415;
				expr();
				}
				break;
			case ASIN:
				EnterOuterAlt(_localctx, 28);
				{
				State = 416;
				Match(ASIN);
				State = 417;
				expr();
				}
				break;
			case ACOS:
				EnterOuterAlt(_localctx, 29);
				{
				State = 418;
				Match(ACOS);
				State = 419;
				expr();
				}
				break;
			case ATAN:
				EnterOuterAlt(_localctx, 30);
				{
				State = 420;
				Match(ATAN);
				State = 421;
				expr();
				}
				break;
			case EXP:
				EnterOuterAlt(_localctx, 31);
				{
				State = 422;
				Match(EXP);
				State = 423;
				expr();
				}
				break;
			case MIN:
				EnterOuterAlt(_localctx, 32);
				{
				State = 424;
				Match(MIN);
				State = 425;
				expr();
				State = 426;
				expr();
				}
				break;
			case MAX:
				EnterOuterAlt(_localctx, 33);
				{
				State = 428;
				Match(MAX);
				State = 429;
				expr();
				State = 430;
				expr();
				}
				break;
			case T__0:
				EnterOuterAlt(_localctx, 34);
				{
				State = 432;
				list();
				}
				break;
			case WORD:
				EnterOuterAlt(_localctx, 35);
				{
				State = 433;
				procedureCall();
				}
				break;
			case FIRST:
				EnterOuterAlt(_localctx, 36);
				{
				State = 434;
				Match(FIRST);
				State = 435;
				expr();
				}
				break;
			case LAST:
				EnterOuterAlt(_localctx, 37);
				{
				State = 436;
				Match(LAST);
				State = 437;
				expr();
				}
				break;
			case BUTFIRST:
				EnterOuterAlt(_localctx, 38);
				{
				State = 438;
				Match(BUTFIRST);
				State = 439;
				expr();
				}
				break;
			case BUTLAST:
				EnterOuterAlt(_localctx, 39);
				{
				State = 440;
				Match(BUTLAST);
				State = 441;
				expr();
				}
				break;
			case COUNT:
				EnterOuterAlt(_localctx, 40);
				{
				State = 442;
				Match(COUNT);
				State = 443;
				expr();
				}
				break;
			case ITEM:
				EnterOuterAlt(_localctx, 41);
				{
				State = 444;
				Match(ITEM);
				State = 445;
				expr();
				State = 446;
				expr();
				}
				break;
			case LISTCMD:
				EnterOuterAlt(_localctx, 42);
				{
				State = 448;
				Match(LISTCMD);
				State = 450;
				ErrorHandler.Sync(this);
				_alt = 1;
				do {
					switch (_alt) {
					case 1:
						{
						{
						State = 449;
						expr();
						}
						}
						break;
					default:
						throw new NoViableAltException(this);
					}
					State = 452;
					ErrorHandler.Sync(this);
					_alt = Interpreter.AdaptivePredict(TokenStream,15,Context);
				} while ( _alt!=2 && _alt!=global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER );
				}
				break;
			case SENTENCE:
				EnterOuterAlt(_localctx, 43);
				{
				State = 454;
				Match(SENTENCE);
				State = 456;
				ErrorHandler.Sync(this);
				_alt = 1;
				do {
					switch (_alt) {
					case 1:
						{
						{
						State = 455;
						expr();
						}
						}
						break;
					default:
						throw new NoViableAltException(this);
					}
					State = 458;
					ErrorHandler.Sync(this);
					_alt = Interpreter.AdaptivePredict(TokenStream,16,Context);
				} while ( _alt!=2 && _alt!=global::Antlr4.Runtime.Atn.ATN.INVALID_ALT_NUMBER );
				}
				break;
			case EMPTYQ:
				EnterOuterAlt(_localctx, 44);
				{
				State = 460;
				Match(EMPTYQ);
				State = 461;
				expr();
				}
				break;
			case CUT:
				EnterOuterAlt(_localctx, 45);
				{
				State = 462;
				Match(CUT);
				State = 463;
				expr();
				State = 464;
				expr();
				}
				break;
			case MEMBERP:
				EnterOuterAlt(_localctx, 46);
				{
				State = 466;
				Match(MEMBERP);
				State = 467;
				expr();
				State = 468;
				expr();
				}
				break;
			case REMOVE:
				EnterOuterAlt(_localctx, 47);
				{
				State = 470;
				Match(REMOVE);
				State = 471;
				expr();
				State = 472;
				expr();
				}
				break;
			case FPUT:
				EnterOuterAlt(_localctx, 48);
				{
				State = 474;
				Match(FPUT);
				State = 475;
				expr();
				State = 476;
				expr();
				}
				break;
			case LPUT:
				EnterOuterAlt(_localctx, 49);
				{
				State = 478;
				Match(LPUT);
				State = 479;
				expr();
				State = 480;
				expr();
				}
				break;
			case PICK:
				EnterOuterAlt(_localctx, 50);
				{
				State = 482;
				Match(PICK);
				State = 483;
				expr();
				}
				break;
			case ORDER:
				EnterOuterAlt(_localctx, 51);
				{
				State = 484;
				Match(ORDER);
				State = 485;
				expr();
				}
				break;
			case REVERSE:
				EnterOuterAlt(_localctx, 52);
				{
				State = 486;
				Match(REVERSE);
				State = 487;
				expr();
				}
				break;
			case SKIPELEMENTS:
				EnterOuterAlt(_localctx, 53);
				{
				State = 488;
				Match(SKIPELEMENTS);
				State = 489;
				expr();
				State = 490;
				expr();
				}
				break;
			case TAKE:
				EnterOuterAlt(_localctx, 54);
				{
				State = 492;
				Match(TAKE);
				State = 493;
				expr();
				State = 494;
				expr();
				}
				break;
			case GETX:
				EnterOuterAlt(_localctx, 55);
				{
				State = 496;
				Match(GETX);
				State = 497;
				expr();
				}
				break;
			case GETY:
				EnterOuterAlt(_localctx, 56);
				{
				State = 498;
				Match(GETY);
				State = 499;
				expr();
				}
				break;
			case GETCOORD:
				EnterOuterAlt(_localctx, 57);
				{
				State = 500;
				Match(GETCOORD);
				State = 501;
				expr();
				}
				break;
			case GETLENGTH:
				EnterOuterAlt(_localctx, 58);
				{
				State = 502;
				Match(GETLENGTH);
				State = 503;
				expr();
				}
				break;
			case DISTANCE:
				EnterOuterAlt(_localctx, 59);
				{
				State = 504;
				Match(DISTANCE);
				State = 505;
				expr();
				State = 506;
				expr();
				}
				break;
			case AREA:
				EnterOuterAlt(_localctx, 60);
				{
				State = 508;
				Match(AREA);
				State = 509;
				expr();
				}
				break;
			case SLOPE:
				EnterOuterAlt(_localctx, 61);
				{
				State = 510;
				Match(SLOPE);
				State = 511;
				expr();
				}
				break;
			case ANGLE:
				EnterOuterAlt(_localctx, 62);
				{
				State = 512;
				Match(ANGLE);
				State = 513;
				expr();
				State = 514;
				expr();
				State = 515;
				expr();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ListContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ListItemContext[] listItem() {
			return GetRuleContexts<ListItemContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ListItemContext listItem(int i) {
			return GetRuleContext<ListItemContext>(i);
		}
		public ListContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_list; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterList(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitList(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitList(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ListContext list() {
		ListContext _localctx = new ListContext(Context, State);
		EnterRule(_localctx, 30, RULE_list);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 519;
			Match(T__0);
			State = 523;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while ((((_la) & ~0x3f) == 0 && ((1L << _la) & 36028796985409546L) != 0) || ((((_la - 67)) & ~0x3f) == 0 && ((1L << (_la - 67)) & 67001564790783L) != 0)) {
				{
				{
				State = 520;
				listItem();
				}
				}
				State = 525;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			State = 526;
			Match(T__1);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ListItemContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext expr() {
			return GetRuleContext<ExprContext>(0);
		}
		public ListItemContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_listItem; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterListItem(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitListItem(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitListItem(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ListItemContext listItem() {
		ListItemContext _localctx = new ListItemContext(Context, State);
		EnterRule(_localctx, 32, RULE_listItem);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 528;
			expr();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class CommentStatementContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode COMMENT() { return GetToken(LogoParser.COMMENT, 0); }
		public CommentStatementContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_commentStatement; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterCommentStatement(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitCommentStatement(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitCommentStatement(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public CommentStatementContext commentStatement() {
		CommentStatementContext _localctx = new CommentStatementContext(Context, State);
		EnterRule(_localctx, 34, RULE_commentStatement);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 530;
			Match(COMMENT);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class BoolExprContext : ParserRuleContext {
		public BoolExprContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_boolExpr; } }
	 
		public BoolExprContext() { }
		public virtual void CopyFrom(BoolExprContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class OrExprContext : BoolExprContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public BoolTermContext[] boolTerm() {
			return GetRuleContexts<BoolTermContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public BoolTermContext boolTerm(int i) {
			return GetRuleContext<BoolTermContext>(i);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode[] OR() { return GetTokens(LogoParser.OR); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode OR(int i) {
			return GetToken(LogoParser.OR, i);
		}
		public OrExprContext(BoolExprContext context) { CopyFrom(context); }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterOrExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitOrExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitOrExpr(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public BoolExprContext boolExpr() {
		BoolExprContext _localctx = new BoolExprContext(Context, State);
		EnterRule(_localctx, 36, RULE_boolExpr);
		int _la;
		try {
			_localctx = new OrExprContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 532;
			boolTerm();
			State = 537;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while (_la==OR) {
				{
				{
				State = 533;
				Match(OR);
				State = 534;
				boolTerm();
				}
				}
				State = 539;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class BoolTermContext : ParserRuleContext {
		public BoolTermContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_boolTerm; } }
	 
		public BoolTermContext() { }
		public virtual void CopyFrom(BoolTermContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class AndExprContext : BoolTermContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public BoolFactorContext[] boolFactor() {
			return GetRuleContexts<BoolFactorContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public BoolFactorContext boolFactor(int i) {
			return GetRuleContext<BoolFactorContext>(i);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode[] AND() { return GetTokens(LogoParser.AND); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode AND(int i) {
			return GetToken(LogoParser.AND, i);
		}
		public AndExprContext(BoolTermContext context) { CopyFrom(context); }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterAndExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitAndExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitAndExpr(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public BoolTermContext boolTerm() {
		BoolTermContext _localctx = new BoolTermContext(Context, State);
		EnterRule(_localctx, 38, RULE_boolTerm);
		int _la;
		try {
			_localctx = new AndExprContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 540;
			boolFactor();
			State = 545;
			ErrorHandler.Sync(this);
			_la = TokenStream.LA(1);
			while (_la==AND) {
				{
				{
				State = 541;
				Match(AND);
				State = 542;
				boolFactor();
				}
				}
				State = 547;
				ErrorHandler.Sync(this);
				_la = TokenStream.LA(1);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class BoolFactorContext : ParserRuleContext {
		public BoolFactorContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_boolFactor; } }
	 
		public BoolFactorContext() { }
		public virtual void CopyFrom(BoolFactorContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class NotExprContext : BoolFactorContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode NOT() { return GetToken(LogoParser.NOT, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public BoolFactorContext boolFactor() {
			return GetRuleContext<BoolFactorContext>(0);
		}
		public NotExprContext(BoolFactorContext context) { CopyFrom(context); }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterNotExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitNotExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNotExpr(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class CompExprContext : BoolFactorContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ComparisonContext comparison() {
			return GetRuleContext<ComparisonContext>(0);
		}
		public CompExprContext(BoolFactorContext context) { CopyFrom(context); }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterCompExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitCompExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitCompExpr(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ParenExprContext : BoolFactorContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode LPAREN() { return GetToken(LogoParser.LPAREN, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public BoolExprContext boolExpr() {
			return GetRuleContext<BoolExprContext>(0);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode RPAREN() { return GetToken(LogoParser.RPAREN, 0); }
		public ParenExprContext(BoolFactorContext context) { CopyFrom(context); }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterParenExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitParenExpr(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitParenExpr(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public BoolFactorContext boolFactor() {
		BoolFactorContext _localctx = new BoolFactorContext(Context, State);
		EnterRule(_localctx, 40, RULE_boolFactor);
		try {
			State = 555;
			ErrorHandler.Sync(this);
			switch (TokenStream.LA(1)) {
			case NOT:
				_localctx = new NotExprContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 548;
				Match(NOT);
				State = 549;
				boolFactor();
				}
				break;
			case LPAREN:
				_localctx = new ParenExprContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				State = 550;
				Match(LPAREN);
				State = 551;
				boolExpr();
				State = 552;
				Match(RPAREN);
				}
				break;
			case T__0:
			case T__2:
			case SUM:
			case DIFFERENCE:
			case PRODUCT:
			case QUOTIENT:
			case REMAINDER:
			case MINUS:
			case FACTORIAL:
			case POWER:
			case LOG:
			case LOGN:
			case SQRT:
			case SQRTN:
			case RANDOM:
			case ABS:
			case ROUND:
			case INT:
			case CEILING:
			case SIN:
			case COS:
			case TAN:
			case ASIN:
			case ACOS:
			case ATAN:
			case EXP:
			case MIN:
			case MAX:
			case HALF:
			case TWICE:
			case SQUARE:
			case CUBE:
			case FIRST:
			case LAST:
			case BUTFIRST:
			case BUTLAST:
			case COUNT:
			case ITEM:
			case LISTCMD:
			case SENTENCE:
			case EMPTYQ:
			case CUT:
			case MEMBERP:
			case REMOVE:
			case FPUT:
			case LPUT:
			case PICK:
			case ORDER:
			case REVERSE:
			case SKIPELEMENTS:
			case TAKE:
			case GETX:
			case GETY:
			case GETCOORD:
			case GETLENGTH:
			case DISTANCE:
			case AREA:
			case SLOPE:
			case ANGLE:
			case VAR:
			case WORD:
			case STRINGWORD:
			case NUMBER:
				_localctx = new CompExprContext(_localctx);
				EnterOuterAlt(_localctx, 3);
				{
				State = 554;
				comparison();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ComparisonContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext[] expr() {
			return GetRuleContexts<ExprContext>();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ExprContext expr(int i) {
			return GetRuleContext<ExprContext>(i);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public ComparatorContext comparator() {
			return GetRuleContext<ComparatorContext>(0);
		}
		public ComparisonContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_comparison; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterComparison(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitComparison(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitComparison(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ComparisonContext comparison() {
		ComparisonContext _localctx = new ComparisonContext(Context, State);
		EnterRule(_localctx, 42, RULE_comparison);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 557;
			expr();
			State = 558;
			comparator();
			State = 559;
			expr();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ComparatorContext : ParserRuleContext {
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode DIVIDE() { return GetToken(LogoParser.DIVIDE, 0); }
		[System.Diagnostics.DebuggerNonUserCode]
		public ITerminalNode MULTIPLO() { return GetToken(LogoParser.MULTIPLO, 0); }
		public ComparatorContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_comparator; } }
		[System.Diagnostics.DebuggerNonUserCode]
		public override void EnterRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.EnterComparator(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override void ExitRule(IParseTreeListener listener) {
			ILogoListener typedListener = listener as ILogoListener;
			if (typedListener != null) typedListener.ExitComparator(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			ILogoVisitor<TResult> typedVisitor = visitor as ILogoVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitComparator(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ComparatorContext comparator() {
		ComparatorContext _localctx = new ComparatorContext(Context, State);
		EnterRule(_localctx, 44, RULE_comparator);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 561;
			_la = TokenStream.LA(1);
			if ( !((((_la) & ~0x3f) == 0 && ((1L << _la) & 1008L) != 0) || _la==DIVIDE || _la==MULTIPLO) ) {
			ErrorHandler.RecoverInline(this);
			}
			else {
				ErrorHandler.ReportMatch(this);
			    Consume();
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	private static int[] _serializedATN = {
		4,1,114,564,2,0,7,0,2,1,7,1,2,2,7,2,2,3,7,3,2,4,7,4,2,5,7,5,2,6,7,6,2,
		7,7,7,2,8,7,8,2,9,7,9,2,10,7,10,2,11,7,11,2,12,7,12,2,13,7,13,2,14,7,14,
		2,15,7,15,2,16,7,16,2,17,7,17,2,18,7,18,2,19,7,19,2,20,7,20,2,21,7,21,
		2,22,7,22,
		1,0,1,0,5,0,49,8,0,10,0,12,0,52,9,0,1,0,1,0,
		1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,3,1,64,8,1,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,
		4,2,107,8,2,11,2,12,2,108,1,2,1,2,4,2,113,8,2,11,2,12,2,114,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		4,2,237,8,2,11,2,12,2,238,1,2,1,2,1,2,1,2,4,2,245,8,2,11,2,12,2,246,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,1,2,
		1,2,1,2,1,2,1,2,1,2,
		3,2,284,8,2,
		1,3,4,3,287,8,3,11,3,12,3,288,
		1,4,1,4,1,4,1,4,
		1,5,1,5,1,5,1,5,
		1,6,1,6,1,6,1,6,1,6,1,6,
		1,7,1,7,1,7,1,7,
		1,8,1,8,5,8,311,8,8,10,8,12,8,314,9,8,1,8,1,8,
		1,9,1,9,1,9,3,9,321,8,9,1,9,5,9,324,8,9,10,9,12,9,327,9,9,1,9,1,9,
		1,10,4,10,332,8,10,11,10,12,10,333,
		1,11,1,11,5,11,338,8,11,10,11,12,11,341,9,11,
		1,12,1,12,
		1,13,1,13,1,13,3,13,348,8,13,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,
		4,14,451,8,14,11,14,12,14,452,1,14,1,14,4,14,457,8,14,11,14,12,14,458,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		1,14,1,14,1,14,1,14,1,14,1,14,1,14,
		3,14,518,8,14,
		1,15,1,15,5,15,522,8,15,10,15,12,15,525,9,15,1,15,1,15,
		1,16,1,16,
		1,17,1,17,
		1,18,1,18,1,18,5,18,536,8,18,10,18,12,18,539,9,18,
		1,19,1,19,1,19,5,19,544,8,19,10,19,12,19,547,9,19,
		1,20,1,20,1,20,1,20,1,20,1,20,1,20,3,20,556,8,20,
		1,21,1,21,1,21,1,21,
		1,22,1,22,1,22,
		0,0,23,0,2,4,6,8,10,12,14,16,18,20,22,24,26,28,30,32,34,36,38,40,42,44,
		0,1,2,0,4,9,107,108,694,
		0,50,1,0,0,0,2,63,1,0,0,0,4,283,1,0,0,0,6,286,1,0,0,0,8,290,1,0,0,0,
		10,294,1,0,0,0,12,298,1,0,0,0,14,304,1,0,0,0,16,308,1,0,0,0,18,317,1,0,0,0,
		20,331,1,0,0,0,22,335,1,0,0,0,24,342,1,0,0,0,26,347,1,0,0,0,28,517,1,0,0,0,
		30,519,1,0,0,0,32,528,1,0,0,0,34,530,1,0,0,0,36,532,1,0,0,0,38,540,1,0,0,0,
		40,555,1,0,0,0,42,557,1,0,0,0,44,561,1,0,0,0,
		46,49,3,18,9,0,47,49,3,2,1,0,48,46,1,0,0,0,48,47,1,0,0,0,49,52,1,0,0,0,
		50,48,1,0,0,0,50,51,1,0,0,0,51,53,1,0,0,0,52,50,1,0,0,0,53,54,5,0,0,1,
		54,1,1,0,0,0,
		55,64,3,4,2,0,56,64,3,8,4,0,57,64,3,10,5,0,58,64,3,12,6,0,59,64,3,14,7,0,
		60,64,3,18,9,0,61,64,3,24,12,0,62,64,3,34,17,0,
		63,55,1,0,0,0,63,56,1,0,0,0,63,57,1,0,0,0,63,58,1,0,0,0,63,59,1,0,0,0,
		63,60,1,0,0,0,63,61,1,0,0,0,63,62,1,0,0,0,64,3,1,0,0,0,
		65,66,5,10,0,0,66,284,3,24,12,0,67,68,5,11,0,0,68,284,3,24,12,0,
		69,70,5,12,0,0,70,284,3,24,12,0,71,284,5,14,0,0,72,284,5,15,0,0,
		73,74,5,16,0,0,74,284,3,24,12,0,75,284,5,18,0,0,76,284,5,19,0,0,
		77,78,5,20,0,0,78,284,3,24,12,0,79,80,5,21,0,0,80,284,3,24,12,0,
		81,82,5,17,0,0,82,284,3,24,12,0,83,284,5,22,0,0,84,284,5,23,0,0,
		85,86,5,24,0,0,86,284,3,6,3,0,87,88,5,55,0,0,88,89,5,111,0,0,89,284,3,24,12,0,
		90,91,5,67,0,0,91,284,3,24,12,0,92,93,5,68,0,0,93,284,3,24,12,0,
		94,95,5,69,0,0,95,284,3,24,12,0,96,97,5,70,0,0,97,284,3,24,12,0,
		98,99,5,71,0,0,99,284,3,24,12,0,100,101,5,72,0,0,101,102,3,24,12,0,
		102,103,3,24,12,0,103,284,1,0,0,0,104,106,5,73,0,0,105,107,3,24,12,0,
		106,105,1,0,0,0,107,108,1,0,0,0,108,106,1,0,0,0,108,109,1,0,0,0,
		109,284,1,0,0,0,110,112,5,74,0,0,111,113,3,24,12,0,112,111,1,0,0,0,
		113,114,1,0,0,0,114,112,1,0,0,0,114,115,1,0,0,0,115,284,1,0,0,0,
		116,117,5,75,0,0,117,284,3,24,12,0,
		118,119,5,76,0,0,119,120,3,24,12,0,120,121,3,24,12,0,121,284,1,0,0,0,
		122,123,5,77,0,0,123,124,3,24,12,0,124,125,3,24,12,0,125,284,1,0,0,0,
		126,127,5,78,0,0,127,128,3,24,12,0,128,129,3,24,12,0,129,284,1,0,0,0,
		130,131,5,79,0,0,131,132,3,24,12,0,132,133,3,24,12,0,133,284,1,0,0,0,
		134,135,5,80,0,0,135,136,3,24,12,0,136,137,3,24,12,0,137,284,1,0,0,0,
		138,139,5,81,0,0,139,284,3,24,12,0,
		140,141,5,82,0,0,141,284,3,24,12,0,
		142,143,5,83,0,0,143,284,3,24,12,0,
		144,145,5,84,0,0,145,146,3,24,12,0,146,147,3,24,12,0,147,284,1,0,0,0,
		148,149,5,85,0,0,149,150,3,24,12,0,150,151,3,24,12,0,151,284,1,0,0,0,
		152,153,5,86,0,0,153,154,5,111,0,0,154,284,3,24,12,0,
		155,156,5,86,0,0,156,284,3,24,12,0,
		157,158,5,87,0,0,158,284,3,24,12,0,
		159,160,5,88,0,0,160,284,3,24,12,0,
		161,162,5,89,0,0,162,284,3,24,12,0,
		163,164,5,90,0,0,164,284,3,24,12,0,
		165,284,5,91,0,0,
		166,167,5,92,0,0,167,168,5,111,0,0,168,169,3,24,12,0,169,170,3,24,12,0,170,284,1,0,0,0,
		171,172,5,92,0,0,172,173,3,24,12,0,173,174,3,24,12,0,174,284,1,0,0,0,
		175,176,5,93,0,0,176,284,3,24,12,0,
		177,178,5,94,0,0,178,179,5,111,0,0,179,180,3,24,12,0,180,181,3,24,12,0,181,284,1,0,0,0,
		182,183,5,94,0,0,183,184,3,24,12,0,184,185,3,24,12,0,185,284,1,0,0,0,
		186,187,5,95,0,0,187,188,5,111,0,0,188,189,3,24,12,0,189,190,3,24,12,0,190,284,1,0,0,0,
		191,192,5,95,0,0,192,193,3,24,12,0,193,194,3,24,12,0,194,284,1,0,0,0,
		195,196,5,96,0,0,196,197,5,111,0,0,197,198,3,24,12,0,198,199,3,24,12,0,199,284,1,0,0,0,
		200,201,5,96,0,0,201,202,3,24,12,0,202,203,3,24,12,0,203,284,1,0,0,0,
		204,205,5,97,0,0,205,206,5,111,0,0,206,207,3,24,12,0,207,208,3,24,12,0,208,284,1,0,0,0,
		209,210,5,97,0,0,210,211,3,24,12,0,211,212,3,24,12,0,212,284,1,0,0,0,
		213,214,5,98,0,0,214,215,5,111,0,0,215,216,3,24,12,0,216,217,3,24,12,0,217,284,1,0,0,0,
		218,219,5,98,0,0,219,220,3,24,12,0,220,221,3,24,12,0,221,284,1,0,0,0,
		222,223,5,99,0,0,223,224,5,111,0,0,224,225,3,24,12,0,225,226,3,24,12,0,226,284,1,0,0,0,
		227,228,5,99,0,0,228,229,3,24,12,0,229,230,3,24,12,0,230,284,1,0,0,0,
		231,232,5,100,0,0,232,233,5,111,0,0,233,234,3,24,12,0,234,236,3,24,12,0,
		235,237,3,24,12,0,236,235,1,0,0,0,237,238,1,0,0,0,238,236,1,0,0,0,
		238,239,1,0,0,0,239,284,1,0,0,0,
		240,241,5,100,0,0,241,242,3,24,12,0,242,244,3,24,12,0,243,245,3,24,12,0,
		244,243,1,0,0,0,245,246,1,0,0,0,246,244,1,0,0,0,246,247,1,0,0,0,247,284,1,0,0,0,
		248,249,5,101,0,0,249,250,5,111,0,0,250,251,3,24,12,0,251,252,3,24,12,0,
		252,253,3,24,12,0,253,284,1,0,0,0,
		254,255,5,101,0,0,255,256,3,24,12,0,256,257,3,24,12,0,257,258,3,24,12,0,
		258,284,1,0,0,0,
		259,260,5,102,0,0,260,261,5,111,0,0,261,262,3,24,12,0,262,263,3,24,12,0,263,284,1,0,0,0,
		264,265,5,102,0,0,265,266,3,24,12,0,266,267,3,24,12,0,267,284,1,0,0,0,
		268,269,5,103,0,0,269,270,3,24,12,0,270,271,3,24,12,0,271,284,1,0,0,0,
		272,273,5,104,0,0,273,284,3,24,12,0,
		274,275,5,105,0,0,275,284,3,24,12,0,
		276,277,5,106,0,0,277,278,3,24,12,0,278,279,3,24,12,0,279,280,3,24,12,0,280,284,1,0,0,0,
		281,282,5,66,0,0,282,284,3,24,12,0,
		283,65,1,0,0,0,283,67,1,0,0,0,283,69,1,0,0,0,283,71,1,0,0,0,283,72,1,0,0,0,
		283,73,1,0,0,0,283,75,1,0,0,0,283,76,1,0,0,0,283,77,1,0,0,0,283,79,1,0,0,0,
		283,81,1,0,0,0,283,83,1,0,0,0,283,84,1,0,0,0,283,85,1,0,0,0,283,87,1,0,0,0,
		283,90,1,0,0,0,283,92,1,0,0,0,283,94,1,0,0,0,283,96,1,0,0,0,283,98,1,0,0,0,
		283,100,1,0,0,0,283,104,1,0,0,0,283,110,1,0,0,0,283,116,1,0,0,0,283,118,1,0,0,0,
		283,122,1,0,0,0,283,126,1,0,0,0,283,130,1,0,0,0,283,134,1,0,0,0,283,138,1,0,0,0,
		283,140,1,0,0,0,283,142,1,0,0,0,283,144,1,0,0,0,283,148,1,0,0,0,283,152,1,0,0,0,
		283,155,1,0,0,0,283,157,1,0,0,0,283,159,1,0,0,0,283,161,1,0,0,0,283,163,1,0,0,0,
		283,165,1,0,0,0,283,166,1,0,0,0,283,171,1,0,0,0,283,175,1,0,0,0,283,177,1,0,0,0,
		283,182,1,0,0,0,283,186,1,0,0,0,283,191,1,0,0,0,283,195,1,0,0,0,283,200,1,0,0,0,
		283,204,1,0,0,0,283,209,1,0,0,0,283,213,1,0,0,0,283,218,1,0,0,0,283,222,1,0,0,0,
		283,227,1,0,0,0,283,231,1,0,0,0,283,240,1,0,0,0,283,248,1,0,0,0,283,254,1,0,0,0,
		283,259,1,0,0,0,283,264,1,0,0,0,283,268,1,0,0,0,283,272,1,0,0,0,283,274,1,0,0,0,
		283,276,1,0,0,0,283,281,1,0,0,0,284,5,1,0,0,0,
		285,287,3,24,12,0,286,285,1,0,0,0,287,288,1,0,0,0,288,286,1,0,0,0,
		288,289,1,0,0,0,289,7,1,0,0,0,
		290,291,5,13,0,0,291,292,3,24,12,0,292,293,3,16,8,0,293,9,1,0,0,0,
		294,295,5,56,0,0,295,296,3,36,18,0,296,297,3,16,8,0,297,11,1,0,0,0,
		298,299,5,56,0,0,299,300,3,36,18,0,300,301,3,16,8,0,301,302,5,57,0,0,
		302,303,3,16,8,0,303,13,1,0,0,0,
		304,305,5,58,0,0,305,306,3,36,18,0,306,307,3,16,8,0,307,15,1,0,0,0,
		308,312,5,1,0,0,309,311,3,2,1,0,310,309,1,0,0,0,311,314,1,0,0,0,
		312,310,1,0,0,0,312,313,1,0,0,0,313,315,1,0,0,0,314,312,1,0,0,0,
		315,316,5,2,0,0,316,17,1,0,0,0,
		317,318,5,64,0,0,318,320,5,110,0,0,319,321,3,20,10,0,320,319,1,0,0,0,
		320,321,1,0,0,0,321,325,1,0,0,0,322,324,3,2,1,0,323,322,1,0,0,0,
		324,327,1,0,0,0,325,323,1,0,0,0,325,326,1,0,0,0,326,328,1,0,0,0,
		327,325,1,0,0,0,328,329,5,65,0,0,329,19,1,0,0,0,
		330,332,5,109,0,0,331,330,1,0,0,0,332,333,1,0,0,0,333,331,1,0,0,0,
		333,334,1,0,0,0,334,21,1,0,0,0,
		335,339,5,110,0,0,336,338,3,24,12,0,337,336,1,0,0,0,338,341,1,0,0,0,
		339,337,1,0,0,0,339,340,1,0,0,0,340,23,1,0,0,0,341,339,1,0,0,0,
		342,343,3,26,13,0,343,25,1,0,0,0,
		344,345,5,3,0,0,345,348,3,26,13,0,346,348,3,28,14,0,347,344,1,0,0,0,
		347,346,1,0,0,0,348,27,1,0,0,0,
		349,518,5,112,0,0,350,518,5,111,0,0,351,518,5,109,0,0,
		352,353,5,25,0,0,353,354,3,24,12,0,354,355,3,24,12,0,355,518,1,0,0,0,
		356,357,5,26,0,0,357,358,3,24,12,0,358,359,3,24,12,0,359,518,1,0,0,0,
		360,361,5,27,0,0,361,362,3,24,12,0,362,363,3,24,12,0,363,518,1,0,0,0,
		364,365,5,28,0,0,365,366,3,24,12,0,366,367,3,24,12,0,367,518,1,0,0,0,
		368,369,5,29,0,0,369,370,3,24,12,0,370,371,3,24,12,0,371,518,1,0,0,0,
		372,373,5,30,0,0,373,518,3,24,12,0,
		374,375,5,31,0,0,375,518,3,24,12,0,
		376,377,5,32,0,0,377,378,3,24,12,0,378,379,3,24,12,0,379,518,1,0,0,0,
		380,381,5,33,0,0,381,382,3,24,12,0,382,383,3,24,12,0,383,518,1,0,0,0,
		384,385,5,34,0,0,385,518,3,24,12,0,
		386,387,5,35,0,0,387,518,3,24,12,0,
		388,389,5,36,0,0,389,390,3,24,12,0,390,391,3,24,12,0,391,518,1,0,0,0,
		392,393,5,51,0,0,393,518,3,24,12,0,
		394,395,5,52,0,0,395,518,3,24,12,0,
		396,397,5,53,0,0,397,518,3,24,12,0,
		398,399,5,54,0,0,399,518,3,24,12,0,
		400,401,5,37,0,0,401,518,3,24,12,0,
		402,403,5,38,0,0,403,518,3,24,12,0,
		404,405,5,39,0,0,405,518,3,24,12,0,
		406,407,5,40,0,0,407,518,3,24,12,0,
		408,409,5,41,0,0,409,518,3,24,12,0,
		410,411,5,42,0,0,411,518,3,24,12,0,
		412,413,5,43,0,0,413,518,3,24,12,0,
		414,415,5,44,0,0,415,518,3,24,12,0,
		416,417,5,45,0,0,417,518,3,24,12,0,
		418,419,5,46,0,0,419,518,3,24,12,0,
		420,421,5,47,0,0,421,518,3,24,12,0,
		422,423,5,48,0,0,423,518,3,24,12,0,
		424,425,5,49,0,0,425,426,3,24,12,0,426,427,3,24,12,0,427,518,1,0,0,0,
		428,429,5,50,0,0,429,430,3,24,12,0,430,431,3,24,12,0,431,518,1,0,0,0,
		432,518,3,30,15,0,433,518,3,22,11,0,
		434,435,5,67,0,0,435,518,3,24,12,0,
		436,437,5,68,0,0,437,518,3,24,12,0,
		438,439,5,69,0,0,439,518,3,24,12,0,
		440,441,5,70,0,0,441,518,3,24,12,0,
		442,443,5,71,0,0,443,518,3,24,12,0,
		444,445,5,72,0,0,445,446,3,24,12,0,446,447,3,24,12,0,447,518,1,0,0,0,
		448,450,5,73,0,0,449,451,3,24,12,0,450,449,1,0,0,0,451,452,1,0,0,0,
		452,450,1,0,0,0,452,453,1,0,0,0,453,518,1,0,0,0,
		454,456,5,74,0,0,455,457,3,24,12,0,456,455,1,0,0,0,457,458,1,0,0,0,
		458,456,1,0,0,0,458,459,1,0,0,0,459,518,1,0,0,0,
		460,461,5,75,0,0,461,518,3,24,12,0,
		462,463,5,76,0,0,463,464,3,24,12,0,464,465,3,24,12,0,465,518,1,0,0,0,
		466,467,5,77,0,0,467,468,3,24,12,0,468,469,3,24,12,0,469,518,1,0,0,0,
		470,471,5,78,0,0,471,472,3,24,12,0,472,473,3,24,12,0,473,518,1,0,0,0,
		474,475,5,79,0,0,475,476,3,24,12,0,476,477,3,24,12,0,477,518,1,0,0,0,
		478,479,5,80,0,0,479,480,3,24,12,0,480,481,3,24,12,0,481,518,1,0,0,0,
		482,483,5,81,0,0,483,518,3,24,12,0,
		484,485,5,82,0,0,485,518,3,24,12,0,
		486,487,5,83,0,0,487,518,3,24,12,0,
		488,489,5,84,0,0,489,490,3,24,12,0,490,491,3,24,12,0,491,518,1,0,0,0,
		492,493,5,85,0,0,493,494,3,24,12,0,494,495,3,24,12,0,495,518,1,0,0,0,
		496,497,5,87,0,0,497,518,3,24,12,0,
		498,499,5,88,0,0,499,518,3,24,12,0,
		500,501,5,89,0,0,501,518,3,24,12,0,
		502,503,5,93,0,0,503,518,3,24,12,0,
		504,505,5,103,0,0,505,506,3,24,12,0,506,507,3,24,12,0,507,518,1,0,0,0,
		508,509,5,104,0,0,509,518,3,24,12,0,
		510,511,5,105,0,0,511,518,3,24,12,0,
		512,513,5,106,0,0,513,514,3,24,12,0,514,515,3,24,12,0,515,516,3,24,12,0,
		516,518,1,0,0,0,
		517,349,1,0,0,0,517,350,1,0,0,0,517,351,1,0,0,0,517,352,1,0,0,0,517,356,1,0,0,0,
		517,360,1,0,0,0,517,364,1,0,0,0,517,368,1,0,0,0,517,372,1,0,0,0,517,374,1,0,0,0,
		517,376,1,0,0,0,517,380,1,0,0,0,517,384,1,0,0,0,517,386,1,0,0,0,517,388,1,0,0,0,
		517,392,1,0,0,0,517,394,1,0,0,0,517,396,1,0,0,0,517,398,1,0,0,0,517,400,1,0,0,0,
		517,402,1,0,0,0,517,404,1,0,0,0,517,406,1,0,0,0,517,408,1,0,0,0,517,410,1,0,0,0,
		517,412,1,0,0,0,517,414,1,0,0,0,517,416,1,0,0,0,517,418,1,0,0,0,517,420,1,0,0,0,
		517,422,1,0,0,0,517,424,1,0,0,0,517,428,1,0,0,0,517,432,1,0,0,0,517,433,1,0,0,0,
		517,434,1,0,0,0,517,436,1,0,0,0,517,438,1,0,0,0,517,440,1,0,0,0,517,442,1,0,0,0,
		517,444,1,0,0,0,517,448,1,0,0,0,517,454,1,0,0,0,517,460,1,0,0,0,517,462,1,0,0,0,
		517,466,1,0,0,0,517,470,1,0,0,0,517,474,1,0,0,0,517,478,1,0,0,0,517,482,1,0,0,0,
		517,484,1,0,0,0,517,486,1,0,0,0,517,488,1,0,0,0,517,492,1,0,0,0,517,496,1,0,0,0,
		517,498,1,0,0,0,517,500,1,0,0,0,517,502,1,0,0,0,517,504,1,0,0,0,517,508,1,0,0,0,
		517,510,1,0,0,0,517,512,1,0,0,0,518,29,1,0,0,0,
		519,523,5,1,0,0,520,522,3,32,16,0,521,520,1,0,0,0,522,525,1,0,0,0,
		523,521,1,0,0,0,523,524,1,0,0,0,524,526,1,0,0,0,525,523,1,0,0,0,
		526,527,5,2,0,0,527,31,1,0,0,0,
		528,529,3,24,12,0,529,33,1,0,0,0,
		530,531,5,113,0,0,531,35,1,0,0,0,
		532,537,3,38,19,0,533,534,5,60,0,0,534,536,3,38,19,0,535,533,1,0,0,0,
		536,539,1,0,0,0,537,535,1,0,0,0,537,538,1,0,0,0,538,37,1,0,0,0,
		539,537,1,0,0,0,
		540,545,3,40,20,0,541,542,5,59,0,0,542,544,3,40,20,0,543,541,1,0,0,0,
		544,547,1,0,0,0,545,543,1,0,0,0,545,546,1,0,0,0,546,39,1,0,0,0,
		547,545,1,0,0,0,
		548,549,5,61,0,0,549,556,3,40,20,0,550,551,5,62,0,0,551,552,3,36,18,0,
		552,553,5,63,0,0,553,556,1,0,0,0,554,556,3,42,21,0,555,548,1,0,0,0,
		555,550,1,0,0,0,555,554,1,0,0,0,556,41,1,0,0,0,
		557,558,3,24,12,0,558,559,3,44,22,0,559,560,3,24,12,0,560,43,1,0,0,0,
		561,562,7,0,0,0,562,45,1,0,0,0,
		22,48,50,63,108,114,238,246,283,288,312,320,325,333,339,347,452,458,517,
		523,537,545,555
	};

	public static readonly ATN _ATN =
		new ATNDeserializer().Deserialize(_serializedATN);


}
