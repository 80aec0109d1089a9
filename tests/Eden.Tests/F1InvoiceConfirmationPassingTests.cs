/*
 * Passes one purchase invoice along a chain of confirming users. From ZR01 it goes to the first
 * inserted user through KSUZYTP, then from ZR02 on to the second through KSUZYTN. Spec opens each
 * users' panel as a bottom panel. After each step ks_faz.osoba_potw must hold the chosen user's
 * osoba, and the inserted users are deleted in finally.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 on MMF1's purchases: invoices passed for confirmation from ZR01 (KSUZYTP) and passed on from ZR02 (KSUZYTN on KSUZYT2) (ZaFunkcje, AvZakup).</summary>
    [Collection("Eden")]
    public class F1InvoiceConfirmationPassingTests
    {
        [Fact]
        public void KsuzytpPassesTheInvoiceAndKsuzytnPassesItOn()
        {
            F1AlgorTests.LogIn();
            var first = Convert.ToInt64(EdenHost.Scalar("INSERT INTO iksys.users (user_name, real_name, osoba) VALUES ('edenpotw1', 'Anna Potwierdzająca', 'AP') RETURNING id"));
            var second = Convert.ToInt64(EdenHost.Scalar("INSERT INTO iksys.users (user_name, real_name, osoba) VALUES ('edenpotw2', 'Bogdan Dalszy', 'BD') RETURNING id"));
            var invoice = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_faz (nr_dowodu, rok_fak, lp_fak) VALUES ('FZ/POTW/1', 2026, 1) RETURNING id"));
            try
            {
                var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
                EdenPanels.SelectRow(invoices, "id", invoice);
                var users = Spec(invoices, "F1ZR01KSUZYT", "KSUZYT");
                EdenPanels.SelectRow(users, "id", first);
                EdenPanels.Click(users, "F1KSUZYTP");
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // Passing sets both the person and d_przekaz; the check reads d_przekaz only as
                // set or not set.
                Assert.Equal("AP true", EdenHost.Scalar("SELECT osoba_potw || ' ' || (d_przekaz IS NOT NULL) FROM ks_faz WHERE id = :f", "f", invoice));
                invoices.MyForm.Dispose();

                var toConfirm = F1AlgorTests.OpenPanel("MMF1ZR02", "ZR02");
                EdenPanels.SelectRow(toConfirm, "id", invoice);
                users = Spec(toConfirm, "F1ZR02KSUZYT2", "KSUZYT2");
                EdenPanels.SelectRow(users, "id", second);
                EdenPanels.Click(users, "F1KSUZYTN");
                // Passing on replaces osoba_potw with the second user's osoba.
                Assert.Equal("BD", EdenHost.Scalar("SELECT osoba_potw FROM ks_faz WHERE id = :f", "f", invoice));
                toConfirm.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM iksys.users WHERE id IN (:a, :b)", "a", first, "b", second);
            }
        }

        private static MyControlPanel Spec(MyControlPanel master, string item, string name)
        {
            // The click opens the users' panel. DoEvents lets queued window messages run, so the
            // panel is on the selected tab before FindBottomControl searches it.
            EdenPanels.Click(master, item);
            Application.DoEvents();
            var spec = DalvofenBuilder.FindBottomControl(master.MyForm.TabControl.SelectedTab, name) as MyControlPanel;
            Assert.NotNull(spec);
            // Cleared so a test's later dialog count covers only its own clicks.
            EdenHost.Dialogs.Clear();
            return spec;
        }
    }
}
