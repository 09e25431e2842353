// WinForms under Mono wants its controls driven from one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LogoSharp.Tests;

/// <summary>
/// Points the Desktop folder (and so ProcedureStorage's folder) at a scratch folder before any test
/// touches it, so the tests leave the user's real Desktop untouched.
/// </summary>
internal static class TestDesktop
{
    public static readonly string Folder = Path.Combine(Path.GetTempPath(), "LogoSharpTests-" + Guid.NewGuid().ToString("N"));

    static TestDesktop()
    {
        Directory.CreateDirectory(Folder);
        Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Folder);
    }

    public static void Use()
    {
    }
}
