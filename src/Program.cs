 /*
  * Starts the settings window: it pins the UI culture to en-US, turns on visual styles and runs
  * ClrSetting.FormSetting as the main form.
  */
 using System;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Module : Program
/// </summary>
static class Program
{
	/// <summary>
	/// Function      : Main
	/// STAThread
	/// </summary>
	[STAThread()]
	static int Main()
	{
	        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
	        Application.EnableVisualStyles();
	        // This must run before any window is created, so its place ahead of Run matters.
	        Application.SetCompatibleTextRenderingDefault(false);
	        // Run blocks until the form closes, and Main then returns 0.
	        Application.Run(new ClrSetting.FormSetting());
	    return 0;
	}

	/// <summary>
	/// Function      : GetLocalizedString
	/// Return Type   : string
	/// </summary>
	static string GetLocalizedString(string resourceKey)
	{
	        return new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly())
	                .GetString(resourceKey, new CultureInfo("en-US"));
	}
}
