/*
 * Creates and deletes Windows .lnk shortcut files in the current user's Startup and Desktop
 * folders. To create one, a method builds a path from the folder, the app name and ".lnk", asks a
 * Windows Script Host shell object for a shortcut at that path, fills in its target, working
 * directory, description and icon, and then saves it. To remove one, a method deletes the file at
 * a path built the same way. Every method catches all exceptions and does not rethrow them.
 */
using System;
using System.Runtime.CompilerServices;

using IWshRuntimeLibrary;
using System.IO;

namespace App.Helper
{
	public static class Shortcuts
	{
		public static void CreateStartupShortcut(string appName, string iconFullPath, string appStartUpPath, string executablePath, string description)
		{
			try
			{
				// Create A Windows Script Host Shell Object
				WshShell shell = new WshShell();

				// SpecialFolder.Startup is the per-user Startup folder, so the shortcut runs only
				// at this user's logon.
				string startupFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Startup);
				// The cast is checked at run time, and a mismatch throws into the empty catch.
				IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(startupFolder + "\\" + appName + ".lnk");

				shortcut.TargetPath = executablePath;
				shortcut.WorkingDirectory = appStartUpPath;
				shortcut.Description = description;
				shortcut.IconLocation = iconFullPath;

				// Nothing reaches disk until Save is called, so the properties set above must all
				// come before it.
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

				string desktopFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
				IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(desktopFolder + "\\" + appName + ".lnk");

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
			string startUpFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Startup);
			// The name must equal the appName used when the shortcut was created, or a different
			// path is built and nothing is deleted.
			string linkpath = startUpFolder + "\\" + shortcutName + ".lnk";

			try
			{
				// File.Delete does not throw when the file is absent, so removing a shortcut that
				// was never created does nothing.
				System.IO.File.Delete(linkpath);
			}
			catch { }
		}

		public static void RemoveDesktopShortcut(string shortcutName)
		{
			string desktopFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
			string linkpath = desktopFolder + "\\" + shortcutName + ".lnk";

			try
			{
				System.IO.File.Delete(linkpath);
			}
			catch { }
		}
	}
}
