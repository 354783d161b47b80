/*
 * Pins an installed executable to the taskbar after setup and unpins it before removal. The
 * installer hooks build the file path from the "installdir" parameter and pass it to LockApp,
 * which picks verb text for the machine's UI language and invokes each shell verb whose name
 * matches.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Globalization;

namespace CustomAction
{
    [RunInstaller(true)]
    public class CustomInstaller : Installer
    {
        private IContainer components;

        public CustomInstaller()
        {
            InitializeComponent();
        }
        //安装后触发此方法
		protected override void OnAfterInstall(IDictionary savedState)
        {
			base.OnAfterInstall(savedState);
			// The path is plain concatenation, so installdir must end with a directory separator,
			// or the directory and file name split at the wrong place.
			LockApp(true, Context.Parameters["installdir"] + "Reasonable Spread.exe");
		}
		//卸载之前触发此方法
		public override void Uninstall(IDictionary savedState)
        {
		    LockApp(false, Context.Parameters["installdir"] + "Reasonable Spread.exe");
			base.Uninstall(savedState);
		}


		/// <param name="isLock">锁定或解锁</param>
		/// <param name="appPath">应用程序路径</param>
		public static void LockApp(bool isLock, string appPath)
		{
			Shell32.Shell shellApp = (Shell32.Shell)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("13709620-C279-11CE-A49E-444553540000")));
			Shell32.Folder folder = shellApp.NameSpace(Path.GetDirectoryName(appPath));
			Shell32.FolderItem folderItem = folder.ParseName(Path.GetFileName(appPath));
			string verb = null;
			// Every Chinese UI culture gets Chinese text. All other cultures use the English
			// verbs.
			if (CultureInfo.InstalledUICulture.TwoLetterISOLanguageName == "zh")
			{
				if (CultureInfo.InstalledUICulture.Name == "zh-CN")//简体中文
				{
					verb = isLock ? "锁定到任务栏(&K)" : "从任务栏脱离(&K)";
				}
				else
				{
					// Any other Chinese culture, for example zh-TW, gets the traditional-character
					// verbs.
					verb = isLock ? "鎖定到任務欄(&K)" : "從任務欄脫離(&K)";
				}
			}
			else
			{
				verb = isLock ? "Pin to Tas&kbar" : "Unpin from Tas&kbar";
			}
			// Matching is exact, including the ampersand accelerator marker, so when no verb name
			// matches, nothing is invoked.
			foreach (Shell32.FolderItemVerb item in folderItem.Verbs())
			{
				if (item.Name == verb)
				{
					item.DoIt();//锁定应用程序
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Releases the designer container before the base installer's own cleanup.
			base.Dispose(disposing);
		}
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
