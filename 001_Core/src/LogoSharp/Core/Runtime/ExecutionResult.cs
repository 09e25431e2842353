/*
 * Holds the outcome of one engine run and is built only through Ok or Fail. Ok carries the value,
 * the text and the graphics flag; Fail carries only an error message.
 */
namespace LogoSharp.Core.Runtime;

public class ExecutionResult
{
    public bool Success { get; init; }
    public object? OutputValue { get; init; }
    public string? TextOutput { get; init; }
    public string? ErrorMessage { get; init; }
    public bool HasGraphicsUpdate { get; init; }

    public static ExecutionResult Ok(
        object? outputValue,
        string? textOutput = null,
        bool graphicsUpdated = false)
    {
        return new ExecutionResult
        {
            Success = true,
            OutputValue = outputValue,
            TextOutput = textOutput,
            HasGraphicsUpdate = graphicsUpdated
        };
    }

    /// <summary>
    /// OutputValue and TextOutput stay null and HasGraphicsUpdate stays false.
    /// </summary>
    public static ExecutionResult Fail(string error)
    {
        return new ExecutionResult
        {
            Success = false,
            ErrorMessage = error
        };
    }
}
