using System.Text;
using LogoSharp.Core.Abstractions;
using LogoSharp.Core.Ast;
using LogoSharp.Core.Ast.Statements;

namespace LogoSharp.Core.Runtime;

public class ExecutionContext
{
    public IGraphicsWorld World { get; }
    /// <summary>
    /// Turtle, GeoGebra and Cantor are null unless the world implements that interface.
    /// </summary>
    public ITurtleWorld? Turtle => World as ITurtleWorld;
    public IGeoGebraWorld? GeoGebra => World as IGeoGebraWorld;
    public ICantorWorld? Cantor => World as ICantorWorld;
    public bool HasGraphicsChanged { get; set; } = false;
    public object? LastValue { get; set; }

    public bool IsReturning => _returning;

    private readonly StringBuilder _textBuffer = new();

    private bool _returning;
    private object? _returnValue;

    // variabili globali
    private readonly Dictionary<string, object?> _vars = new();

    public Dictionary<string, ProcedureDefNode> Procedures { get; } =
        new Dictionary<string, ProcedureDefNode>(StringComparer.OrdinalIgnoreCase);

    // stack di scope locali
    private readonly Stack<Dictionary<string, object?>> _localScopes = new();

    public IProcedureStorage? ProcedureStorage { get; set; }

    /// <summary>
    /// Built fresh on every access, so the reserved list always follows the current world.
    /// </summary>
    public ReservedKeywords ReservedKeywords => new(World);
    public Action<string>? OutputWriter { get; set; }
    public ExecutionContext(IGraphicsWorld? world = null, IProcedureStorage? procedureStorage = null, Action<string>? outputWriter = null)
    {
        World = world;
        ProcedureStorage = procedureStorage;
        OutputWriter = outputWriter;
    }
    
    #region buffer output

    public void AppendOutput(string text)
    {
        _textBuffer.AppendLine(text);
    }

    public string GetAccumulatedOutput()
        => _textBuffer.ToString().TrimEnd();

    public void ClearOutputBuffer()
        => _textBuffer.Clear();

    #endregion

    #region gestione variabili

    public object? GetVariable(string name)
    {
        // Stack enumeration starts at the most recently pushed scope, so inner locals shadow outer
        // ones and globals.
        foreach (var scope in _localScopes)
        {
            if (scope.ContainsKey(name))
                return scope[name];
        }

        if (_vars.TryGetValue(name, out var value))
            return value;

        // An unknown name is an error rather than yielding null; a stored null is still returned
        // as a value.
        throw new Exception($"Variabile non definita: {name}");
    }

    public void SetVariable(string name, object? value)
    {
        // se esiste in uno degli scope locali, aggiorna
        // se NON esiste in nessuno scope locale, crea in scope corrente
        // se NON ci sono scope attivi, crea nelle variabili _vars

        foreach (var scope in _localScopes)
        {
            if (scope.ContainsKey(name))
            {
                scope[name] = value;
                return;
            }
        }

        // Inside a procedure a new name becomes local to the innermost call and vanishes when it
        // returns.
        if (_localScopes.Count > 0)
        {
            _localScopes.Peek()[name] = value;
            return;
        }

        _vars[name] = value;
    }

    #endregion

    #region gestione procedure

    // Salva una definizione di procedura nel dizionario riservando i nomi.
    // Ritorna il nome effettivo usato.
    public string DefineProcedure(string name, ProcedureDefNode proc)
    {
        // Names are stored lower-cased; lookups in Procedures ignore case anyway.
        var finalName = name.ToLower();
        var currentName = finalName;

        // Verifica che il nome non sia gia' un comando integrato
        if (IsReservedKeyword(currentName) || Procedures.ContainsKey(currentName))
        {
            int counter = 2;
            // Suffixes start at 2 and grow until free, e.g. with "fd" and "fd2" taken a new "fd"
            // becomes "fd3".
            while (IsReservedKeyword($"{finalName}{counter}") || Procedures.ContainsKey($"{finalName}{counter}"))
            {
                counter++;
            }

            currentName = $"{finalName}{counter}";
            // The rename notice goes to the text output of the current run.
            AppendOutput($"[Info] Il nome '{name}' è riservato o già esistente. La procedura è stata registrata come '{currentName}'.");
        }

        Procedures[currentName] = proc;
        return currentName;
    }

    public bool IsReservedKeyword(string name) => this.ReservedKeywords.Items().Contains(name);

    public void CallProcedure(string name, List<AstNode> args)
    {
        if (!Procedures.TryGetValue(name.ToLower(), out var proc))
            throw new Exception($"Procedura '{name}' non definita.");

        // Checka che gli argomenti siano uguali ai parametri
        if (args.Count != proc.Parameters.Count)
            throw new Exception($"La procedura '{name}' richiede {proc.Parameters.Count} argomenti (forniti: {args.Count}).");

        // valuta il valore degli argomenti prima di entrare nello scope
        var values = new List<object?>();

        foreach (var arg in args)
        {
            // Arguments are evaluated in the caller's scope, left to right, before the new scope
            // is pushed.
            arg.Execute(this);
            values.Add(LastValue);
        }

        // salva lo stato dell'ultimo ritorno
        var savedReturning = _returning;
        var savedReturnValue = _returnValue;

        // resetta lo stato prima dell'esecuzione del body della procedura
        _returning = false;
        _returnValue = null;

        // crea scope locale
        var localScope = new Dictionary<string, object?>();

        for (int i = 0; i < proc.Parameters.Count; i++)
        {
            localScope[proc.Parameters[i]] = values[i];
        }

        _localScopes.Push(localScope);

        // esegue il corpo della procedura
        // salva il valore di ritorno
        object? returnValue = null;

        try
        {
            foreach (var stmt in proc.Body)
            {
                stmt.Execute(this);

                // A return set by any body statement stops the body; the value becomes LastValue.
                if (_returning)
                {
                    returnValue = _returnValue;
                    return;
                }
            }
        }
        finally
        {
            // nel finally per poter ripulire anche in caso di exception
            _localScopes.Pop();
            
            // A procedure without return leaves LastValue null, hiding the value of its last
            // statement.
            LastValue = returnValue;

            _returning = savedReturning;
            _returnValue = savedReturnValue;
        }
    }

    /// <summary>
    /// Only sets the flag; procedure bodies stop when CallProcedure checks it after each statement.
    /// </summary>
    public void ProcedureReturn(object? value)
    {
        _returning = true;
        _returnValue = value;
    }

    public void ResetReturning()
    {
        _returning = false;
    }
    #endregion
}
