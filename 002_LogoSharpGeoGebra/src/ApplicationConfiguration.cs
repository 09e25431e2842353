using System.Windows.Forms;

/// <summary>
/// net48 has no generated ApplicationConfiguration; this one does its start-up setup for both programs.
/// </summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
