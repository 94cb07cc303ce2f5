using System.Windows.Forms;

using FREngine;

/// <summary>
/// Fixed locations. The engine DLL is expected in the application's startup folder.
/// </summary>
class FreConfig
{
	public static string GetDllFolder()
	{
        // The trailing separator is harmless here, because Path.Combine does not double it.
        return Application.StartupPath + "/";

	}

	public static string GetDeveloperSN()
	{
		return "<DEVELOPER_SN>";
	}

	public static string GetSamplesFolder()
	{
        return "C:\\ProgramData\\ABBYY\\SDK\\10\\FineReader Engine\\Samples";
    }
}
