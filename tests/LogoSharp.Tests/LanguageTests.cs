/*
 * Tests the language with no graphics world: arithmetic and math errors, variable scope, print
 * formatting, list primitives, control flow, procedures, name clashes, positioned error messages,
 * and the lexer's bilingual, case-insensitive keywords. Most tests compare the exact lines Run
 * collects, so each expected array follows the print commands in order.
 */
using Antlr4.Runtime;
using LogoSharp.Core.Ast.Statements;

namespace LogoSharp.Tests;

/// <summary>The language, through LogoEngine.Execute on a real ExecutionContext.</summary>
public class LanguageTests : EngineTests
{
    public LanguageTests() : base(null)
    {
    }

    [Fact]
    public void Arithmetic_and_math_functions()
    {
        // Expected values are traced as follows: log 2 8 is base 2, giving 3. logn 10 is ln 10,
        // about 2.303. sqrtn 3 27 is a cube root, giving 3. round 2.5 gives 3, so halves go away
        // from zero. int -3.7 gives -3. Angles are in degrees, so sin 30 is 0.5 and asin 1 is 90.
        Assert.Equal(new[] { "7", "-1", "12", "2.5", "1", "-4", "8", "3", "2.303", "3", "3", "3", "3", "4", "-3", "4", "0.5", "90", "5", "2", "6", "9", "27", "120", "-2" },
            Run("print sum 3 4 print difference 3 4 print product 3 4 print quotient 5 2 print remainder 7 3 " +
                "print minus 4 print power 2 3 print log 2 8 print logn 10 print sqrt 9 print sqrtn 3 27 print abs -3 " +
                "print round 2.5 print ceiling 3.2 print int -3.7 print max 3 4 print sin 30 print asin 1 print min 5 7 " +
                "print half 4 print twice 3 print square 3 print cube 3 print factorial 5 print -2"));
        var r = Run("print random 6");
        // random n gives a value within 0 to n.
        Assert.InRange(double.Parse(r[0]), 0, 6);
    }

    [Theory]
    [InlineData("print quotient 5 0", "Errore LOGO: Divisione per zero non consentita.")]
    [InlineData("print remainder 5 0", "Errore LOGO: Modulo per zero non consentito.")]
    [InlineData("print sqrt -1", "Errore LOGO: Impossibile calcolare la radice quadrata di un numero negativo.")]
    [InlineData("print log 1 5", "Errore LOGO: La base del logaritmo deve essere maggiore di 0 e diversa da 1.")]
    [InlineData("print factorial -1", "Errore LOGO: Il fattoriale non è definito per numeri negativi.")]
    [InlineData("print random 0", "Errore LOGO: Il valore massimo per RANDOM deve essere maggiore di 0.")]
    [InlineData("print asin 2", "Errore LOGO: ASIN è definito solo per valori compresi tra -1 e 1.")]
    public void Math_errors_give_their_italian_message(string code, string message)
    {
        // Only the start is compared, so anything the engine appends after the message does not
        // matter.
        Assert.StartsWith("Errore: " + message, Fail(code));
    }

    [Fact]
    public void Variables_global_and_local()
    {
        // x made at top level is global, while the y made inside addx is local: 5 + 10 = 15
        // inside, and y is undefined afterwards.
        Assert.Equal(new[] { "5", "15" }, Run("make \"x 5 print :x to addx :n make \"y 10 output sum :n :y end print addx :x"));
        Assert.Contains("Variabile non definita: y", Fail("print :y"));
    }

    [Fact]
    public void Print_one_value_or_several_as_a_list_with_three_decimals()
    {
        // Numbers print with at most three decimals (1.23456 → 1.235); several arguments print as
        // one bracketed list, and 2,5 reads as 2.5.
        Assert.Equal(new[] { "1.235", "[1 2.5 abc]", "[1 [2 3]]" }, Run("print 1.23456 print 1 2,5 \"abc print [1 [2 3]]"));
    }

    [Fact]
    public void List_operations()
    {
        // Results include member → 1 for true, remove 2 → [1 3], and order placing numbers before
        // words: [2 10 a b]. skip 2 gives [3] and take 2 gives [1 2].
        Assert.Equal(new[] { "1", "3", "[2 3]", "[1 2]", "3", "2", "[1 2 3]", "[1 2 3 4]", "1", "0",
                             "[2 3]", "1", "[1 3]", "[0 1 2 3]", "[1 2 3 4]", "[2 10 a b]", "[3 2 1]", "[3]", "[1 2]" },
            Run("make \"l [1 2 3] print first :l print last :l print butfirst :l print butlast :l print count :l " +
                "print item 2 :l print list 1 2 3 print sentence :l 4 print empty [] print empty :l " +
                "print cut 2 :l print member 2 :l print remove 2 :l print fput 0 :l print lput 4 :l " +
                "print order [\"b 10 \"a 2] print reverse :l print skip 2 :l print take 2 :l"));
        Assert.Contains(Run("print pick [7 8 9]")[0], new[] { "7", "8", "9" });
    }

    [Fact]
    public void Control_flow_and_conditions()
    {
        // i ends at 3, so the first if holds, the or-condition is false and the else branch prints
        // "no", and while counts back down to 0.
        Assert.Equal(new[] { "1", "2", "3", "si", "no", "0" },
            Run("make \"i 0 repeat 3 [make \"i sum :i 1 print :i] " +
                "if :i = 3 and (not :i < 2) [print \"si] " +
                "if :i > 5 or :i <= 2 [print \"si] else [print \"no] " +
                "while :i != 0 [make \"i difference :i 1] print :i"));
        // divide, multiple and divides test divisibility; 3 does not divide 10, so only three "ok"
        // lines appear.
        Assert.Equal(new[] { "ok", "ok", "ok" },
            Run("if 3 divide 12 [print \"ok] if 12 multiple 3 [print \"ok] if 4 >= 4 [print \"ok] if 3 divides 10 [print \"no]"));
    }

    [Fact]
    public void Procedures_with_arguments_output_and_recursion()
    {
        Assert.Equal(new[] { "49" }, Run("to sq :n output product :n :n end print sq 7"));
        Assert.Equal(new[] { "120" }, Run("to fact :n if :n = 0 [output 1] output product :n fact difference :n 1 end print fact 5"));
    }

    [Fact]
    public void Reserved_or_taken_procedure_name_is_registered_with_a_suffix()
    {
        // Dup clashes with dup regardless of case; each clash is registered under the next free
        // numbered name, first dup2 and then dup3.
        var result = _engine.Execute("to dup :a output :a end to dup :a output twice :a end to Dup :a output 0 end");
        Assert.Contains("[Info] Il nome 'dup' è riservato o già esistente. La procedura è stata registrata come 'dup2'.", result.TextOutput);
        Assert.Contains("registrata come 'dup3'", result.TextOutput);
        // The first dup survives, and dup2 is the second definition: twice 5 = 10.
        Assert.Equal(new[] { "5", "10" }, Run("print dup 5 print dup2 5"));
        // A reserved word never lexes as a procedure name, so its branch is reached only by a direct call.
        Assert.Equal("print2", _context.DefineProcedure("print", new ProcedureDefNode("print", new(), new())));
    }

    [Fact]
    public void Output_inside_repeat_stops_the_loop_and_locals_vanish()
    {
        // output at k=2 leaves both repeat and procedure after only 1 was printed, and the caller
        // then prints 2.
        Assert.Equal(new[] { "1", "2" }, Run("to first3 make \"k 0 repeat 10 [make \"k sum :k 1 if :k = 2 [output :k] print :k] end print first3"));
        Assert.Contains("Variabile non definita: k", Fail("print :k"));
        Assert.Contains("La procedura 'first3' richiede 0 argomenti (forniti: 1)", Fail("first3 1"));
        Assert.Contains("Procedura 'nessuna' non definita.", Fail("nessuna"));
        // At top level, output 5 does not stop the program: the repeat after it still runs.
        Assert.Equal(new[] { "1", "2", "1", "2" }, Run("output 5 repeat 2 [print 1 print 2]"));
    }

    [Fact]
    public void Failing_program_gives_errore_and_keeps_earlier_output()
    {
        var result = _engine.Execute("print 1 fd 10");
        Assert.False(result.Success);
        Assert.StartsWith("Errore: ", result.ErrorMessage);
        Assert.Contains("ITurtleWorld", result.ErrorMessage);
        // Columns are 1-based: in "print 2 ]" the bracket is the 9th character.
        Assert.Equal("Errore: Errore di sintassi alla riga 2, colonna 9, vicino a ']'.", Fail("print 1\nprint 2 ]"));
        Assert.Equal("Errore: Errore di sintassi alla riga 1, colonna 9: carattere non riconosciuto.", Fail("print 1 @"));
        // Neither failure path clears _printed, and the syntax errors print nothing, so only the
        // first program's 1 remains.
        Assert.Equal(new[] { "1" }, _printed);
    }

    [Theory]
    [InlineData("stampa", LogoLexer.PRINT)]
    [InlineData("PRINT", LogoLexer.PRINT)]
    [InlineData("Ripeti", LogoLexer.REPEAT)]
    [InlineData("remove", LogoLexer.REMOVE)]
    [InlineData("elimina", LogoLexer.REMOVEOBJECT)]
    [InlineData("e", LogoLexer.AND)]
    [InlineData("\"A_1", LogoLexer.STRINGWORD)]
    [InlineData("3,5", LogoLexer.NUMBER)]
    [InlineData("quadrato2", LogoLexer.WORD)]
    public void Keywords_lex_in_english_or_italian_any_case(string text, int token)
    {
        var lexer = new LogoLexer(new AntlrInputStream(text));
        // Only the lexer runs, and only the first token is checked: "e" is the Italian and, "A_1
        // is a quoted word, and 3,5 is a number with a comma decimal.
        Assert.Equal(token, lexer.NextToken().Type);
    }

    [Fact]
    public void Italian_upper_case_program_with_comments_runs()
    {
        // ';' comments run to the end of the line; SIA and STAMPA are make and print, and Doppio
        // doubles 3.
        Assert.Equal(new[] { "6" }, Run("; un commento\nSIA \"x 3 ; altro\nSTAMPA Doppio :x"));
    }
}
