/*
 * Turtle drawing contract covering relative moves and turns in degrees, absolute position and
 * heading, pen state and colour code, visibility, the home reset and loading a named level.
 */
namespace LogoSharp.Core.Abstractions;

public interface ITurtleWorld : IGraphicsWorld
{
    void Forward(double distance);
    void Backward(double distance);
    void TurnRight(double degrees);
    void TurnLeft(double degrees);
    void PenUp();
    void PenDown();
    void SetPosition(double x, double y);
    void SetHeading(double degrees);
    void SetPenColor(int colorCode);
    void HideTurtle();
    void ShowTurtle();
    void Home();

    void LoadLevel(string levelName);
}
