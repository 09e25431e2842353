/*
 * Extends the graphics world with operation records, each holding two operands and a result, and
 * with one-coordinate points.
 */
namespace LogoSharp.Core.Abstractions;

public interface ICantorWorld : IGraphicsWorld
{
    void AddOperation(string operationType, double left, double right, double result);
    void AddPoint(double x);
    void AddPoint(int x);
}
