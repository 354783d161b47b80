// Stand-in for the Windows shell's automation objects (Shell32), with an English shell's verbs.
// The taskbar is the folder Taskbar under ApplicationData: one file per pinned program, holding its path.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Shell32
{
	[ComImport, Guid("286E6F1B-7113-4355-9562-96B7E9D64C54"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface Shell
	{
		Folder NameSpace(string dir);
	}

	public class ShellClass : Shell
	{
		// Called by stubs/ole32.c for CoCreateInstance.
		public static IntPtr Create()
		{
			return Marshal.GetIUnknownForObject(new ShellClass());
		}

		public Folder NameSpace(string dir)
		{
			return new Folder(dir);
		}
	}

	public class Folder
	{
		string dir;

		public Folder(string dir)
		{
			this.dir = dir;
		}

		public FolderItem ParseName(string name)
		{
			string path = Path.GetFullPath(Path.Combine(dir, name));
			return File.Exists(path) ? new FolderItem(path) : null;
		}
	}

	public class FolderItem
	{
		string path;

		public FolderItem(string path)
		{
			this.path = path;
		}

		public FolderItemVerb[] Verbs()
		{
			string pin = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Taskbar", Path.GetFileName(path));
			return new[] { new FolderItemVerb(File.Exists(pin) ? "Unpin from Tas&kbar" : "Pin to Tas&kbar", pin, path) };
		}
	}

	public class FolderItemVerb
	{
		public readonly string Name;
		string pin, path;

		public FolderItemVerb(string name, string pin, string path)
		{
			Name = name;
			this.pin = pin;
			this.path = path;
		}

		public void DoIt()
		{
			if (Name == "Unpin from Tas&kbar")
			{
				File.Delete(pin);
			}
			else
			{
				Directory.CreateDirectory(Path.GetDirectoryName(pin));
				File.WriteAllText(pin, path);
			}
		}
	}
}
