/*
 * Asynchronous contract for building and measuring GeoGebra geometry. Most constructions come in
 * pairs: one takes a caller-chosen name, and its Unnamed twin takes no name and returns a string.
 * Operands are typed object, so callers can pass whatever value an expression produced. The query
 * nodes pass raw values for distance and angle, and they convert the operand to a string for area
 * and slope. Each method returns a Task, so synchronous callers must block on the result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LogoSharp.Core.Abstractions;

public interface IGeoGebraWorld : IGraphicsWorld
{
    Task CreatePointAsync(string name, double x, double y);
    Task<string> CreateUnnamedPointAsync(double x, double y);

    Task CreateSegmentAsync(string name, object p1, object p2);
    Task<string> CreateUnnamedSegmentAsync(object p1, object p2);

    Task DeleteObjectAsync(string name);
    Task ClearAllAsync();

    Task CreateLineAsync(string name, object p1, object p2);
    Task<string> CreateUnnamedLineAsync(object p1, object p2);

    Task CreateCircleAsync(string name, object center, object radiusOrPoint);
    Task<string> CreateUnnamedCircleAsync(object center, object radiusOrPoint);

    /// <summary>
    /// Intersections and both bisector kinds return a list of strings rather than a single string.
    /// </summary>
    Task<List<string>> CreateIntersectionAsync(string name, object obj1, object obj2);
    Task<List<string>> CreateUnnamedIntersectionAsync(object obj1, object obj2);

    /// <summary>
    /// The second argument defaults to null, so callers may supply either one argument or two.
    /// </summary>
    Task<string> CreateMidpointAsync(string name, object arg1, object arg2 = null!);
    Task<string> CreateUnnamedMidpointAsync(object arg1, object arg2 = null!);

    Task<string> CreatePerpendicularLineAsync(string name, object point, object lineObj);
    Task<string> CreateUnnamedPerpendicularLineAsync(object point, object lineObj);

    Task<string> CreateParallelLineAsync(string name, object point, object lineObj);
    Task<string> CreateUnnamedParallelLineAsync(object point, object lineObj);

    Task<string> CreatePolygonAsync(string name, IEnumerable<object> vertices);
    Task<string> CreateUnnamedPolygonAsync(IEnumerable<object> vertices);

    Task<List<string>> CreateAngleBisectorAsync(string name, object arg1, object arg2, object arg3);
    Task<List<string>> CreateUnnamedAngleBisectorAsync(object arg1, object arg2, object arg3);

    Task<List<string>> CreateLineBisectorAsync(string name, object arg1, object arg2);
    Task<List<string>> CreateUnnamedLineBisectorAsync(object arg1, object arg2);

    // Elementary queries
    Task<double> GetXAsync(string name);
    Task<double> GetYAsync(string name);
    /// <summary>
    /// Both coordinates come back together as a tuple, so a caller does not need separate X and Y
    /// calls.
    /// </summary>
    Task<(double x, double y)> GetCoordsAsync(string name);
    Task<double> GetLengthAsync(string name);
    /// <summary>
    /// Unlike the other queries, distance and angle take object operands instead of a name.
    /// </summary>
    Task<double> GetDistanceAsync(object arg1, object arg2);
    Task<double> GetAreaAsync(string name);
    Task<double> GetSlopeAsync(string name);
    Task<double> GetAngleAsync(object arg1, object arg2, object arg3);
}
