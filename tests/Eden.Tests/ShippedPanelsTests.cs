using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The shipped module forms on the schema as it loads: every tab a user can open from their menus.</summary>
    [Collection("Eden")]
    public class ShippedPanelsTests
    {
        /// <summary>Tabs that still open with an error box on a fresh schema, each for the reason given.</summary>
        private static readonly Dictionary<string, string> StillFailing = new Dictionary<string, string>
        {
        };

        /// <summary>
        /// Logged in as ./start.sh leaves a user: the service login under the licence row that ships
        /// (firm DEM; the rows other tests left are set aside meanwhile), the login's data cache
        /// opened as after a login, each module
        /// form opened as its entry on the modules form opens it and each tab of its menu (sub-menus
        /// included) by its item as a click does, with no rows of the test's own; every tab whose
        /// opening shows an error box or throws is named.
        /// </summary>
        [Fact]
        public void EveryTabOfEveryModuleFormOpensWithNoError()
        {
            EdenHost.Connect();
            var setAside = EdenHost.Scalar("SELECT json_agg(c) FROM iksys.nf_cnf c WHERE id > (SELECT min(id) FROM iksys.nf_cnf)");
            EdenHost.Execute("DELETE FROM iksys.nf_cnf WHERE id > (SELECT min(id) FROM iksys.nf_cnf)");
            Assert.True(EdenHost.LogIn("postgres", "postgres"), string.Join(" | ", EdenHost.Dialogs));
            Eden.Src.Cache.Providers.CacheProviderFactory.Instance.Load();
            EdenPanels.ReloadDefinitions();
            var modules = new List<Tuple<string, string>>();
            using (var reader = EdenHost.Command("SELECT t.object_name, t.click_par FROM iksys.a6 e JOIN iksys.a7 t ON t.object_name = e.object_name " +
                "WHERE e.dalvofen = 'MMMODULY' AND t.click = 'OpenForm' ORDER BY e.lpfor").ExecuteReader())
            {
                while (reader.Read())
                {
                    modules.Add(Tuple.Create(reader.GetString(0), reader.GetString(1)));
                }
            }
            Assert.NotEmpty(modules);

            var faults = new List<string>();
            var opened = 0;
            try
            {
                foreach (var module in modules)
                {
                    EdenHost.Dialogs.Clear();
                    var form = EdenPanels.OpenForm(module.Item2);
                    if (EdenHost.Dialogs.Count > 0)
                    {
                        faults.Add(module.Item1 + ": " + string.Join(" | ", EdenHost.Dialogs));
                    }
                    foreach (var item in EdenPanels.MenuItems(form).Where(i => i.ClickFun == "OpenTab"))
                    {
                        EdenHost.Dialogs.Clear();
                        try
                        {
                            EdenPanels.WithAnswers(() => { EdenControlsEventMethods.OpenTab(item, item.ClickPar); Application.DoEvents(); return true; });
                            opened++;
                        }
                        catch (Exception e)
                        {
                            faults.Add(module.Item1 + " " + item.Name + ": " + e.GetType().Name + ": " + e.Message);
                        }
                        if (EdenHost.Dialogs.Count > 0 && !StillFailing.ContainsKey(item.Name))
                        {
                            faults.Add(module.Item1 + " " + item.Name + ": " + string.Join(" | ", EdenHost.Dialogs));
                        }
                    }
                    form.Dispose();
                }
            }
            finally
            {
                Eden.Src.Cache.Providers.CacheProviderFactory.Instance.Save();
                // The rows set aside come back, so the tests after it keep the firm they found.
                if (setAside != DBNull.Value)
                {
                    EdenHost.Execute("INSERT INTO iksys.nf_cnf SELECT * FROM json_populate_recordset(NULL::iksys.nf_cnf, CAST(:rows AS json))", "rows", setAside.ToString());
                }
                EdenHost.LogIn("postgres", "postgres");
            }
            Assert.True(faults.Count == 0, faults.Count + " of " + (opened + faults.Count) + " tabs:\n" + string.Join("\n", faults));
        }
    }
}
