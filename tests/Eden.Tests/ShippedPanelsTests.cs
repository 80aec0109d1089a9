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
        /// <summary>
        /// Logged in by the login window as the service login, each module form opened by its entry on
        /// the modules form and each tab of its menu (sub-menus included) opened by its item as a click
        /// does, with no rows of the test's own; every tab whose opening shows an error box or throws is named.
        /// </summary>
        [Fact]
        public void EveryTabOfEveryModuleFormOpensWithNoError()
        {
            var main = EdenHost.Start();
            main.Show();
            var servers = (ComboBox)main.Controls["servers"];
            servers.SelectedIndex = servers.Items.Cast<object>().ToList().FindIndex(s => s.ToString() == "eden");
            main.Controls["login"].Text = "postgres";
            main.Controls["password"].Text = "postgres";
            EdenHost.Dialogs.Clear();
            EdenHost.WithDialogsClosed(() => { ((Button)main.Controls["loginButton"]).PerformClick(); return true; });
            var moduly = MyForm.OpenedForms.FirstOrDefault(f => f.ParForm != null && f.ParForm.EndsWith("|MMMODULY"));
            Assert.True(moduly != null, "No modules form; dialogs: " + string.Join(" | ", EdenHost.Dialogs));
            EdenPanels.ReloadDefinitions();
            var modules = moduly.MainMenuStrip.Items.OfType<MyMenuItem>().Where(i => i.ClickFun == "OpenForm").ToList();
            Assert.NotEmpty(modules);

            var faults = new List<string>();
            var opened = 0;
            foreach (var module in modules)
            {
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(moduly, module.Name);
                var form = MyForm.OpenedForms.Last(f => f.ParForm == module.ClickPar && !f.IsDisposed);
                if (EdenHost.Dialogs.Count > 0)
                {
                    faults.Add(module.Name + ": " + string.Join(" | ", EdenHost.Dialogs));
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
                        faults.Add(module.Name + " " + item.Name + ": " + e.GetType().Name + ": " + e.Message);
                    }
                    if (EdenHost.Dialogs.Count > 0)
                    {
                        faults.Add(module.Name + " " + item.Name + ": " + string.Join(" | ", EdenHost.Dialogs));
                    }
                }
                EdenPanels.WithAnswers(() => { form.Close(); return true; });
            }
            EdenHost.WithDialogsClosed(() => { EdenControlsEventMethods.Wyloguj(moduly, ""); return true; });
            main.Hide();
            Assert.True(faults.Count == 0, faults.Count + " of " + (opened + faults.Count) + " tabs:\n" + string.Join("\n", faults));
        }
    }
}
