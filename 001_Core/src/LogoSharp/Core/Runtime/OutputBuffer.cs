/*
 * Declares an empty class with no members.
 */
namespace LogoSharp.Core.Runtime;

public class OutputBuffer
{
}
