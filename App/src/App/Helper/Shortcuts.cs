using System;
using System.Runtime.CompilerServices;

using IWshRuntimeLibrary;
using System.IO;
using Microsoft.CSharp.RuntimeBinder;

namespace App.Helper
{
	/// <summary>
	/// Each helper swallows every failure, so a caller cannot tell whether a shortcut was written
	/// or removed.
	/// </summary>
	public static class Shortcuts
	{
		public static void CreateStartupShortcut(string appName, string iconFullPath, string appStartUpPath, string executablePath, string description)
		{
			try
			{
				// Create A Windows Script Host Shell Object
				WshShell shell = new WshShell();

				string startupFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Startup);
				// The returned object is late-bound, so the cast on the next line is checked at
				// run time and a mismatch throws into the empty catch.
				dynamic dShell = shell.CreateShortcut(startupFolder + "\\" + appName + ".lnk");
				IWshShortcut shortcut = (IWshShortcut)dShell;

				shortcut.TargetPath = executablePath;
				shortcut.WorkingDirectory = appStartUpPath;
				shortcut.Description = description;
				shortcut.IconLocation = iconFullPath;

				// Nothing reaches disk until Save; an existing file with the same name is
				// overwritten.
				shortcut.Save();
			}
			catch { }
		}

		public static void CreateDesktopShortcut(string appName, string iconFullPath, string appStartUpPath, string executablePath, string description)
		{
			try
			{
				// Create A Windows Script Host Shell Object
				WshShell shell = new WshShell();

				// Despite the variable name this is the desktop folder, not the startup folder.
				string startupFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
				dynamic dShell = shell.CreateShortcut(startupFolder + "\\" + appName + ".lnk");
				IWshShortcut shortcut = (IWshShortcut)dShell;

				shortcut.TargetPath = executablePath;
				shortcut.WorkingDirectory = appStartUpPath;
				shortcut.Description = description;
				shortcut.IconLocation = iconFullPath;

				shortcut.Save();
			}
			catch { }
		}

		public static void RemoveStartupShortcut(string shortcutName)
		{
			// The name must match the appName used at creation, since both build the same
			// "<name>.lnk" path.
			string startUpFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Startup);
			string linkpath = startUpFolder + "\\" + shortcutName + ".lnk";

			try
			{
				// Deleting a path that does not exist raises no error, so removal can be repeated.
				System.IO.File.Delete(linkpath);
			}
			catch { }
		}

		public static void RemoveDesktopShortcut(string shortcutName)
		{
			string startUpFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
			string linkpath = startUpFolder + "\\" + shortcutName + ".lnk";

			try
			{
				System.IO.File.Delete(linkpath);
			}
			catch { }
		}
	}
}
