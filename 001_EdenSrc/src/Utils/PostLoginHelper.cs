/*
 * Runs the steps that follow a successful login in a fixed order. It clears the cache if asked,
 * releases locks, reads settings, initialises the runtime and opens the module form. It then hides
 * the main form, loads the cache and opens the first form. Finally it starts web update and two
 * background threads before reading the per-user settings.
 */
using System.Threading;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.AlgorRuntime;
using Eden.Src.Cache.Providers;
using Eden.Src.Gui;
using Eden.Src.Gui.Dict;

namespace Eden.Src.Utils
{
    public static class PostLoginHelper
    {

        public static void Execute(string password)
        {
            if (UserDataProvider.ClearCache) CacheProviderFactory.Instance.Clear(true);

            /*Usuwanie wszystkich zleceń zablokowanych przez bieżącego użytkownika ( aktywacja toolstripa SUWAK)*/
            Locks.CleadAllLocks();

            Cursor.Current = Cursors.WaitCursor;
            KontrPersoHelper.ReadSettings();

            AlgorRuntimeFactory.Create().EnsureInitialisation();
            DalvofenBuilder.RunModulyForm();

            Cursor.Current = Cursors.Default;
            Program.MainForm.Hide();
            NotifyHelper.ListenToAsyncMsgs();

            Cursor.Current = Cursors.WaitCursor;
            // Pending window messages are handled before the blocking cache load, so the wait
            // cursor and the hidden form take effect first.
            Application.DoEvents();
            CacheProviderFactory.Instance.Load();
            Cursor.Current = Cursors.Default;

            Program.MainForm.Top = 10;
            Program.MainForm.Hide();
            Application.DoEvents();

            Gui.Controls.MyForm.FirstForm();

            if (Program.EdenConfig.WebUpdate && !string.IsNullOrEmpty(CompanyDataProvider.IdFirm))
                Program.InitializeWebUpdate(CompanyDataProvider.IdFirm, true);

            new Thread(ConsulHelper.Update).Start();

            // The password is captured by the lambda and checked on a separate thread, so Execute
            // returns without waiting for the check.
            new Thread(() => AuthenticateHelper.CheckNewLogin(UserDataProvider.UserLogin, password)).Start();

            Application.DoEvents();
            SettingsHelper.Initialize();
        }
    }
}
