/*
 * Base contract for the turtle, GeoGebra and Cantor worlds, with a clear operation and a settable
 * change flag.
 */
namespace LogoSharp.Core.Abstractions;

public interface IGraphicsWorld
{
    void Clear();
    bool HasChanges { get; set; }
}
