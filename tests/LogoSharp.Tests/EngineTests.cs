/*
 * Base class for engine tests. Each instance builds one ExecutionContext whose print callback
 * appends to _printed, and wraps it in a LogoEngine. Run asserts success and returns a copy of the
 * lines printed during that run.
 */
using LogoSharp.Core;
using LogoSharp.Core.Abstractions;
using ExecutionContext = LogoSharp.Core.Runtime.ExecutionContext;

namespace LogoSharp.Tests;

/// <summary>Runs programs through LogoEngine on a real ExecutionContext, collecting what they print.</summary>
public abstract class EngineTests
{
    protected readonly List<string> _printed = new();
    protected readonly ExecutionContext _context;
    protected readonly LogoEngine _engine;

    protected EngineTests(IGraphicsWorld? world)
    {
        _context = new ExecutionContext(world, null, text => _printed.Add(text));
        _engine = new LogoEngine(_context);
    }

    protected List<string> Run(string code)
    {
        _printed.Clear();
        var result = _engine.Execute(code);
        Assert.True(result.Success, result.ErrorMessage);
        return _printed.ToList();
    }

    /// <summary>
    /// Unlike Run, this does not clear _printed, so output from earlier calls stays available to
    /// the test.
    /// </summary>
    protected string Fail(string code)
    {
        var result = _engine.Execute(code);
        Assert.False(result.Success);
        return result.ErrorMessage!;
    }
}
