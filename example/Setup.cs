// Does the installer host's part: Setup.exe [/u] /installdir=DIR/
using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using CustomAction;

class Setup
{
	static void Main(string[] args)
	{
		CustomInstaller installer = new CustomInstaller();
		installer.Context = new InstallContext();
		bool uninstall = false;
		// Later arguments win, and unknown ones are ignored; the value is everything after the
		// 12-character prefix, so /installdir=C:\App gives C:\App.
		foreach (string arg in args)
		{
			if (arg == "/u")
				uninstall = true;
			else if (arg.StartsWith("/installdir="))
				installer.Context.Parameters["installdir"] = arg.Substring(12);
		}
		IDictionary state = new Hashtable();
		// Install runs only Installer's non-public OnAfterInstall, reached through reflection,
		// with an empty state dictionary.
		if (uninstall)
			installer.Uninstall(state);
		else
			typeof(Installer).GetMethod("OnAfterInstall", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { state });
	}
}
