/*
 * Starts the Windows Forms application. A two-argument "/update <id>" call runs a console-only web
 * update and returns. Otherwise it prepares folders and the thread culture and reads eden.cfg into
 * the shared EdenConfig, which DoUpdate, GetUpdateInfo and UpdateEupd later read. It then checks
 * for a web update and a file-share update and blocks a second instance per user session with a
 * named mutex before running MainForm. Accepted updates do not run in-process: Main registers a
 * ProcessExit handler that starts msiexec or eupd.exe after this process ends, then returns early.
 */
using Eden.Src;
using Eden.Src.Gui;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Eden
{
	internal static class Program
	{
		public static MainForm MainForm;
		public static EdenConfig EdenConfig;
		public static string ExeVersion { get; set; }
		static WebUpdater webUpdater;

		const string Guid = "de7c34e8-766e-4815-a3d1-5dd2c63f2db2";
		const string EupdExe = "eupd.exe";
		/// <summary>
		/// Created with initial ownership in Main and held for the rest of the run; the finally
		/// block disposes it.
		/// </summary>
		static Mutex mutex;
		public static bool Demo = false;
		/// <summary>
		/// Set only by the "/update" path; WebUpdateProcessExit reads it to decide whether to pass
		/// STARTEXE to the installer.
		/// </summary>
		static bool adminUpdate = false;

		[STAThread]
		static void Main(string[] args)
		{
			// Both arguments must be non-empty. For "/update abc" the id becomes "ABC" here, and
			// InitializeWebUpdate lowercases it again.
			if (args != null && args.Length == 2)
			{
				if (args.All(x => !string.IsNullOrEmpty(x)))
				{
					if (args[0].ToLowerInvariant() == "/update")
					{
						adminUpdate = true;
						Directory.SetCurrentDirectory(LocalAppPathProvider.GetExecutableDirectory());

						// Runs the updater with asynchronous set to false, then checks for a
						// downloaded update without a message box, writing to the console instead.
						InitializeWebUpdate(args[1].ToUpperInvariant(), false);
						DoWebUpdate(false);

						return;
					}
				}
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			LayoutHelper.SetProcessDpiAware();

			// Later relative paths such as "x86", "updates\\eden.msi" and eupd.exe resolve against
			// this directory.
			Directory.SetCurrentDirectory(LocalAppPathProvider.GetExecutableDirectory());

			try
			{
				if (!Directory.Exists("x86"))
				{
					Directory.CreateDirectory("x86");
				}

				if (!Directory.Exists("x64"))
				{
					Directory.CreateDirectory("x64");
				}
			}
			catch (Exception ex)
			{
				Messages.ShowError("Nie udało się utworzyć katalogów x86/x64", ex);
				return;
			}

			using (SplashForm loadingSplash = new SplashForm())
			{
				loadingSplash.Show();

				Application.DoEvents();

				// A new CultureInfo built from the name is writable, so the format overrides below
				// can be applied. Under the N format, 1234.5 then prints as "1 234.50".
				var cloneCulture = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);

				cloneCulture.NumberFormat.NumberDecimalSeparator = ".";
				cloneCulture.NumberFormat.NumberGroupSeparator = " ";
				cloneCulture.DateTimeFormat.LongDatePattern = "d MMMM yyyy";
				cloneCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
				cloneCulture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
				cloneCulture.TextInfo.ListSeparator = ";";

				System.Threading.Thread.CurrentThread.CurrentCulture = cloneCulture;

				bool createdNew;
				try
				{
					var serializer = new XmlSerializer(typeof(EdenConfig));

					// If eden.cfg is missing, the exception is thrown here and reported by the
					// catch below, before the later existence check runs.
					using (var stream = new FileStream(LocalAppPathProvider.GetExecutableDirectory() + "\\eden.cfg", FileMode.Open, FileAccess.Read))
					{
						EdenConfig = (EdenConfig)serializer.Deserialize(stream);
					}

					if (EdenConfig.WebUpdate)
					{
						// Returning here skips the mutex and the main form; the installer starts
						// from the ProcessExit handler once Main ends.
						if (DoWebUpdate(true))
						{
							return;
						}
					}

					if (string.IsNullOrEmpty(EdenConfig.EdPrimoPath))
					{
						EdenConfig.EdPrimoPath = LocalAppPathProvider.GetExecutableDirectory() + "\\";
					}

					var cache = Path.Combine(LocalAppPathProvider.GetLocalPath(), "cache");
					if (!Directory.Exists(cache))
					{
						Directory.CreateDirectory(cache);
					}
				}
				catch (Exception ex)
				{
					Messages.ShowError("Błąd przy odczycie pliku konfiguracyjnego", ex);
					return;
				}

				// The name joins the fixed GUID, the user and the session id, so each user session
				// gets its own instance lock.
				mutex = new Mutex(true, string.Format("{0}-{1}-{2}", Guid, ProcessHelper.CurrentUserForMutex(), ProcessHelper.GetCurrentUserSessionId()), out createdNew);

				// A second instance may still start if ProcessHelper reports the existing one as
				// hung, or if the config has Dev set.
				if (!createdNew && !ProcessHelper.HangedInstance() && !EdenConfig.Dev)
				{
					Messages.ShowMessage("System Eden jest już uruchomiony na tym komputerze", "Komunikat");
					return;
				}

				loadingSplash.SplashText = "Ładowanie plików konfiguracyjnych";
				loadingSplash.MakeProgress();

				var resourceFile = LocalAppPathProvider.GetExecutableDirectory() + "\\resources.resources";
				if (!File.Exists(resourceFile))
				{
					Messages.ShowError("Nie można odnaleźć pliku zasobów", "Komunikat", "Brak pliku " + resourceFile);
					return;
				}

				var configFile = LocalAppPathProvider.GetExecutableDirectory() + "\\eden.cfg";
				if (!File.Exists(configFile))
				{
					Messages.ShowError("Nie można odnaleźć pliku konfiguracyjnego", "Komunikat", "Brak pliku " + configFile);
					return;
				}

				loadingSplash.SplashText = "Sprawdzanie dostępności aktualizacji";
				loadingSplash.MakeProgress();

				try
				{
					// True means the user accepted a file-share update. The main form is then
					// skipped, and eupd.exe is launched when the process exits.
					if (!DoUpdate())
					{
						loadingSplash.MakeProgress();

						//It is necessary to load depended assembly in this order
						AppDomain.CurrentDomain.Load(typeof(Syncfusion.Windows.Forms.Tools.TabControlAdv).Assembly.GetName());
						AppDomain.CurrentDomain.Load(typeof(Syncfusion.Windows.Forms.Grid.GridDataBoundGrid).Assembly.GetName());

						loadingSplash.SplashText = "Biblioteki zostały załadowane";
						loadingSplash.MakeProgress();

						MainForm = new MainForm(loadingSplash);
						// Only certificates with no SSL policy errors are accepted.
						System.Net.ServicePointManager.ServerCertificateValidationCallback = ((sender, certificate, chain, errors) => errors == System.Net.Security.SslPolicyErrors.None);

						loadingSplash.MakeProgress();
						// The splash is closed and messages are pumped so it disappears before the
						// main message loop starts.
						loadingSplash.Close();
						Application.DoEvents();
						loadingSplash.Dispose();

						Application.Run(MainForm);
					}
					else
					{
						AppDomain.CurrentDomain.ProcessExit += CurrentDomainProcessExit;
					}

				}
				catch (Exception ex)
				{
					// Clears locks before the error is shown, so a crash does not leave them held.
					Locks.CleadAllLocks();
					LogHelper.LogException(ex);
					Messages.ShowError("Wystąpił błąd wewnętrzny. System zostanie zamknięty", ex);
					Application.Exit();
				}
				finally
				{
					// Runs after Application.Run returns, after an update is chosen, or after a
					// failure.
					if (DbFactory.IsConnectionOpen())
					{
						Locks.CleadAllLocks();
						DbFactory.CloseConnection();
					}

					DalvofenBuilder.MyDispose();

					mutex.Dispose();
				}
			}
		}

		private static bool DoWebUpdate(bool showMessage = true)
		{
			var updateFilePath = WebUpdater.GetDownloadFileName().Replace(".download", string.Empty);
			var updateTxtFilePath = WebUpdater.GetVersionFileName();

			if (File.Exists(updateFilePath) && File.Exists(updateTxtFilePath))
			{
				var currentVersion = new Version(LocalAppPathProvider.EdenFileVersion);
				var downloadedVersion = new Version(File.ReadAllText(updateTxtFilePath));

				if (downloadedVersion > currentVersion)
				{
					if (showMessage)
					{
						Messages.ShowMessage("Nastąpi aktualizacja systemu - zapisz otwarte pliki.", "Komunikat");
					}
					else
					{
						Console.WriteLine("Nastąpi aktualizacja systemu");
					}

					AppDomain.CurrentDomain.ProcessExit += WebUpdateProcessExit;
					return true;
				}
			}
			return false;
		}

		private static void WebUpdateProcessExit(object sender, EventArgs e)
		{
			try
			{
				if (!adminUpdate)
				{
					// STARTEXE is passed only in the interactive case; the "/update" run omits it.
					System.Diagnostics.Process.Start("msiexec", "/i updates\\eden.msi /passive STARTEXE=\"1\"");
				}
				else
				{
					System.Diagnostics.Process.Start("msiexec", "/i updates\\eden.msi /passive");
				}
			}
			catch { }
		}

		private static bool DoUpdate()
		{

			if (File.Exists(EdenConfig.UpdateFileName))
			{
				UpdateEupd();

				var os = OsInfoHelper.GetOsInfo();

				// Any OS string that does not start with one of these prefixes skips the update
				// offer.
				if (!os.StartsWith("Windows 10") && !os.StartsWith("Windows 8") && !os.StartsWith("Windows 7") && !os.StartsWith("Windows 2003") && !os.StartsWith("Windows 2000") && !os.StartsWith("Windows Vista") && !os.StartsWith("Windows XP"))
				{
					return false;
				}

				var message = GetUpdateInfo();
				// Empty means no file in the update folder is newer or missing locally, so no
				// prompt is shown.
				if (string.IsNullOrEmpty(message))
				{
					return false;
				}

				if (Messages.ShowMessage("Dostępna jest nowsza wersja systemu Eden. Czy chcesz dokonać aktualizacji?", "Aktualizacja systemu", null, MessageBoxButtons.YesNo, message) == DialogResult.Yes)
				{
					return true;
				}
			}

			return false;
		}

		private static string GetUpdateInfo()
		{
			var updatePath = Path.GetDirectoryName(EdenConfig.UpdateFileName);
			if (string.IsNullOrEmpty(updatePath))
			{
				return null;
			}

			var currentPath = LocalAppPathProvider.GetExecutableDirectory();

			// Union removes duplicate names, so the executable is not listed twice if it also
			// matches a DLL name.
			var files = new[] { Path.GetFileName(Application.ExecutablePath) } // executable
				.Union(Directory.GetFiles(updatePath, "*.dll").Select(Path.GetFileName)).ToList(); // Dlls.

			if (File.Exists(Path.Combine(updatePath, "x86\\SQLite.Interop.dll")))
			{
				files.Add("x86\\SQLite.Interop.dll");
			}

			if (File.Exists(Path.Combine(updatePath, "x64\\SQLite.Interop.dll")))
			{
				files.Add("x64\\SQLite.Interop.dll");
			}

			IDictionary<string, string> libVersions = null;
			var libVersionsFileName = Path.Combine(updatePath, "lib.version");
			if (File.Exists(libVersionsFileName))
			{
				// Each line is read as "name:version". A line without a colon, or a repeated name,
				// throws; that exception reaches the catch in Main.
				libVersions = File.ReadLines(libVersionsFileName).Select(x => x.Split(':')).ToDictionary(x => x[0], x => x[1]);
			}

			return string.Join("\r\n", files.Select(x => GetInfo(x, currentPath, updatePath, libVersions)).Where(x => !string.IsNullOrEmpty(x)));

		}

		private static string GetInfo(string fileName, string currentPath, string updatePath, IDictionary<string, string> libVersions)
		{
			// Any failure, such as a missing upgrade file or an unparsable version, drops this
			// file from the list by returning null.
			try
			{
				var currentFile = Path.Combine(currentPath, fileName);
				var upgradeFile = Path.Combine(updatePath, fileName);
				var upgradeVersion = new Version(libVersions != null && libVersions.ContainsKey(fileName) ? libVersions[fileName] : FileVersionInfo.GetVersionInfo(upgradeFile).FileVersion);

				if (!File.Exists(currentFile))
				{
					// A file that is missing locally is listed with "?" as its current version.
					return string.Format("{0}, ? -> Dostępna wersja: {1}", fileName, upgradeVersion);
				}

				var currentVersion = new Version(FileVersionInfo.GetVersionInfo(currentFile).FileVersion);
				if (currentVersion < upgradeVersion)
				{
					return string.Format("{0}, {1} -> Dostępna wersja: {2}", fileName, currentVersion, upgradeVersion);
				}
			}
			catch { }

			return null;
		}

		private static void UpdateEupd()
		{
			// Copies eupd.exe from the update folder when it is absent locally, or when the local
			// copy has a lower file version.
			var src = Path.Combine(Path.GetDirectoryName(EdenConfig.UpdateFileName) ?? string.Empty, EupdExe);
			var dst = Path.Combine(LocalAppPathProvider.GetExecutableDirectory() ?? string.Empty, EupdExe);

			if (!File.Exists(src))
			{
				Messages.ShowError("Brak pliku " + src, "Komunikat");
				return;
			}

			if (!File.Exists(dst))
			{
				File.Copy(src, dst, true);
			}
			else
			{
				if (File.Exists(dst))
				{
					try
					{
						var updateVersion = new Version(FileVersionInfo.GetVersionInfo(src).FileVersion);
						var currentVersion = new Version(FileVersionInfo.GetVersionInfo(dst).FileVersion);

						if (currentVersion < updateVersion)
						{
							File.Copy(src, dst, true);
						}
					}
					catch (Exception ex)
					{
						Messages.ShowError("Brak dostępu do pliku eupd.exe", ex);
					}
				}
			}
		}

		private static void CurrentDomainProcessExit(object sender, EventArgs e)
		{
			try
			{
				// Resolved against the working directory that Main set to the executable folder.
				System.Diagnostics.Process.Start(EupdExe);
			}
			catch { }
		}

		public static void InitializeWebUpdate(string idFirm, bool asynchronous = true)
		{
			// Kept in a static field so the updater stays referenced after Run starts.
			webUpdater = new WebUpdater(idFirm.ToLower(), asynchronous);
			webUpdater.Run();
		}
	}
}
