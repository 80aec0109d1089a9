/*
 * Shell and filesystem helpers for a folder browser. They ask the Windows shell for type names,
 * icons and system icon indexes, and turn paths into list view rows. They also create a panel's
 * starting folders and files from database rows, copy directory trees and refresh a panel's folder
 * view. Shell lookups pass through wrappers that turn a missing shell library or entry point into
 * a zero result or a blank icon, so callers get a value instead of an exception.
 */
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static Eden.Src.Utils.NativeMethods;

namespace Eden.Src.Gui.Folder
{
	public static class FolderHelper
	{
		const uint LVM_FIRST = 0x1000;      // ListView messages
		public const uint LVM_SETIMAGELIST = (LVM_FIRST + 3);
		public const uint LVSIL_SMALL = 1; // normal icons, group icons

		const uint SHSIID_FOLDER = 3;       // shell icon index for folder
		const uint SHGSI_ICON = 0x000000100;
		const uint SHGSI_SMALLICON = 0x000000001;   // get small icon

		const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;
		const uint SHGFI_ICON = 0x000000100;
		const uint SHGFI_DISPLAYNAME = 0x000000200;
		const uint SHGFI_TYPENAME = 0x000000400;
		public const uint SHGFI_SYSICONINDEX = 0x000004000;
		public const uint SHGFI_SMALLICON = 0x000000001;
		public const uint SHGFI_PIDL = 0x000000008;
		const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;
		public static Color BACKCOLOR = Color.FromArgb(245, 240, 245);
		public static System.Collections.Generic.List<string> AllowedPreviewExtension = new System.Collections.Generic.List<string>() {
				".pdf", ".jpg", ".jpeg", ".gif", ".txt", ".conf", ".bmp", ".png"
		};
		/// <summary>
		/// Flags used by GetItem: the shell answers from the path string and attributes rather than
		/// the file itself, returning display name, type name and small system icon index.
		/// </summary>
		public static uint uFlags = SHGFI_USEFILEATTRIBUTES | SHGFI_DISPLAYNAME | SHGFI_SYSICONINDEX | SHGFI_SMALLICON | SHGFI_TYPENAME;

		static Icon GetStockIcon(uint type, uint size)
		{
			SHSTOCKICONINFO icon_info = new SHSTOCKICONINFO();
			// The structure's size has to be filled in before the call, as the shell API requires.
			icon_info.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(icon_info);
			try
			{
				SHGetStockIconInfo(type, (SHGSI_ICON | size), ref icon_info);
			}
			catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
			{
				return BlankIcon();
			}

			// Cloning yields an icon that stays usable after the native handle is destroyed on the
			// next line.
			Icon icon = (Icon)System.Drawing.Icon.FromHandle(icon_info.hIcon).Clone();
			DestroyIcon(icon_info.hIcon);
			return icon;
		}

		public static string GetFileSize(long size)
		{
			// Integer division truncates: 1536 bytes gives 1 KB, and anything under 1024 gives 0.
			// Zero is returned directly, because the "#" placeholders would print no digits for
			// it.
			size /= 1024; //size in kb
			if (size == 0)
				return "0 KB";
			return size.ToString("# ###") + " KB";
		}

		public static ListViewItem GetItem(string path, bool check)
		{
			SHFILEINFO shfi = new SHFILEINFO();
			ShellFileInfo(path, 0, ref shfi, uFlags);
			// Fills four columns: name, last write time, type text and size. A directory gets a
			// fixed type text, no size and icon 3; a file gets the shell's type name and icon
			// index. A path that is neither keeps the File type, icon 0 and null columns.
			string[] item = new string[4];
			int iconNumber = 0;
			item[0] = Path.GetFileName(path);
			MyListViewItemType type = MyListViewItemType.File;
			if (Directory.Exists(path))
			{
				item[1] = Directory.GetLastWriteTime(path).ToString();
				item[2] = "Folder plików";
				item[3] = "";
				iconNumber = 3;
				type = MyListViewItemType.Directory;
			}
			if (File.Exists(path))
			{
				FileInfo fi = new FileInfo(path);
				item[1] = File.GetLastWriteTime(path).ToString();
				item[2] = shfi.szTypeName ?? string.Empty;
				item[3] = GetFileSize(fi.Length);
				iconNumber = shfi.iIcon;
			}
			MyListViewItem newItem = MyListViewItemFactory.Create(item, iconNumber, type);
			newItem.Name = path;
			newItem.Checked = check;
			return newItem;
		}

		public static string GetFileTypeDescription(string extension, SHFILEINFO shfi = new SHFILEINFO())
		{
			// Returns the shell's type name, or null when the shell gives a zero result, as it
			// also does where the shell library is missing.
			if (IntPtr.Zero != ShellFileInfo(extension, FILE_ATTRIBUTE_NORMAL, ref shfi, (SHGFI_USEFILEATTRIBUTES | SHGFI_TYPENAME)))
				return shfi.szTypeName;
			return null;
		}

		public static Icon GetIcon(string extension)
		{
			// The extension ".xxx" gets the stock shell folder icon rather than a file type icon.
			if (extension == ".xxx")
				return GetStockIcon(SHSIID_FOLDER, SHGFI_SMALLICON);

			SHFILEINFO shfi = new SHFILEINFO();
			uint lFlags = SHGFI_ICON | SHGFI_SMALLICON | SHGFI_USEFILEATTRIBUTES;
			// A zero result, including one from a missing shell library, yields the blank icon.
			if (IntPtr.Zero == ShellFileInfo(extension, FolderHelper.FILE_ATTRIBUTE_NORMAL, ref shfi, lFlags))
				return BlankIcon();
			// The icon is cloned before its native handle is destroyed.
			System.Drawing.Icon icon = System.Drawing.Icon.FromHandle(shfi.hIcon).Clone() as System.Drawing.Icon;
			DestroyIcon(shfi.hIcon);
			return icon;
		}

		/// <summary>The shell's information on a file; where shell32 is missing (Mono), none (zero).</summary>
		static IntPtr ShellFileInfo(string path, uint attributes, ref SHFILEINFO shfi, uint flags)
		{
			try
			{
				return SHGetFileInfo(path, attributes, ref shfi, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(SHFILEINFO)), flags);
			}
			catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
			{
				return IntPtr.Zero;
			}
		}

		/// <summary>A blank 16x16 icon, where the shell gives none.</summary>
		static Icon BlankIcon()
		{
			using (var bitmap = new Bitmap(16, 16))
				return Icon.FromHandle(bitmap.GetHicon());
		}

		/// <summary>
		/// Reads the panel's rows from panel_katalogi in lp order, each holding a path relative to
		/// absolutePath, a type letter and a source. D creates a missing folder and F a missing
		/// empty file. C copies the source folder tree or source file when the target is absent.
		/// Existing targets are left alone. Row order matters, because an F row needs its folder to
		/// exist already.
		/// </summary>
		public static void CreateStartingFiles(string absolutePath, string panelName)
		{
			string path;
			char type;
			string source;

			using (var command = DbFactory.GetCommand(
			@"
                SELECT path, type, source
                FROM panel_katalogi
                WHERE panel = :panel
                ORDER BY lp;
            "))
			{
				command.Parameters.Add(DbFactory.GetDataParameter("panel", panelName));

				try
				{
					using (var reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							path = reader[0].ToString();
							// Only the first character of the type column counts; an empty value
							// throws here and ends the loop.
							type = reader[1].ToString()[0];
							source = reader[2].ToString();
							string fullPath = Path.Combine(absolutePath, path);

							if (type == 'D' && !Directory.Exists(fullPath))
							{
								Directory.CreateDirectory(fullPath);
							}
							else if (type == 'F' && !File.Exists(fullPath))
							{
								// Close releases the stream File.Create returns, so the new empty
								// file is not left open.
								File.Create(fullPath).Close();
							}
							else if (type == 'C')
							{
								if (Directory.Exists(source) && !Directory.Exists(fullPath))
								{
									Directory.CreateDirectory(fullPath);
									CloneDirectory(source, fullPath);
								}
								if (File.Exists(source) && !File.Exists(fullPath))
								{
									File.Copy(source, fullPath);
								}
							}
						}
						reader.Close();
					}
				}
				catch
				{
					// Any failure stops the remaining rows and shows a single general error
					// message.
					Messages.ShowMessage("Błąd przy zakładaniu plików i folderów");
				}
			}
		}

		// Now Create all of the directories
		public static void CloneDirectory(string root, string dest)
		{
			// Works depth first: each subfolder is created if absent and filled recursively before
			// this level's files are copied.
			foreach (string directory in Directory.GetDirectories(root))
			{
				string dirName = Path.GetFileName(directory);
				if (!Directory.Exists(Path.Combine(dest, dirName)))
				{
					Directory.CreateDirectory(Path.Combine(dest, dirName));
				}
				CloneDirectory(directory, Path.Combine(dest, dirName));
			}

			// Copy all the files
			foreach (string file in Directory.GetFiles(root))
			{
				// File.Copy is called without overwrite, so a file already at the target throws.
				File.Copy(file, Path.Combine(dest, Path.GetFileName(file)));
			}
		}

		public static void RefreshFolder(object owner, string panelName)
		{
			if (owner == null)
				return;
			// Uses DalvofenBuilder to go up to the enclosing MyTabPageAdv and then down to the
			// control named panelName. Only a MyControlPanel is handled, and within it the control
			// named "MyFolder1" is refreshed when it implements IFolder.
			Control editor = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(owner, typeof(MyTabPageAdv)), panelName);
			if (editor is MyControlPanel)
			{
				Control editor2 = DalvofenBuilder.FindBottomControl(editor, "MyFolder1");
				if (editor2 is IFolder)
				{
					((IFolder)editor2).RefreshView(editor, false);
				}
			}
		}

	}
}
