using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// S1's asset documents posted to the asset's accounts (st.st_obl_dok_nar, as a document's lines
    /// are closed) and the month's depreciation computed from them (module March 2026, the user's month April).
    /// </summary>
    [Collection("Eden")]
    public class S1DocumentDepreciationTests
    {
        /// <summary>The register opened in the user's April, the asset's documents, the document's lines (TR01DS).</summary>
        private static MyControlPanel Lines(string login, object asset, object document, out MyControlPanel register)
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Ewa Środkowa", "S1#2026trwale");
            EdenHost.Execute("INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES (:u, 'S1', 2026, 4, 2026, 4, '0')", "u", login);
            register = S1ReportTests.Open(login, "MMS1TR01", "TR01");
            var r = register;
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(r, "id", asset); return true; });
            EdenPanels.Click(register, "TBTR01DOK");
            var documents = (MyControlPanel)DalvofenBuilder.FindBottomControl(register.MyForm.TabControl.SelectedTab, "TR01D");
            EdenPanels.SelectRow(documents, "id", document);
            EdenPanels.Click(documents, "TBTR01DSPEC");
            return (MyControlPanel)DalvofenBuilder.FindBottomControl(register.MyForm.TabControl.SelectedTab, "TR01DS");
        }

        private static object Asset(string nrinw)
        {
            EdenHost.Connect();
            return EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa, b_staww, p_staww) VALUES (:n, 'Tokarka', '4', 30, 30) RETURNING id", "n", nrinw);
        }

        private static object Document(object asset, string opera, string date, int mc)
        {
            var type = EdenHost.Scalar("INSERT INTO st_typdow (typdow, opis, opera, numrm) VALUES (:o, :o, :o, 'R') RETURNING id", "o", opera);
            return EdenHost.Scalar("INSERT INTO st_stdow (id_st_stewi, d_dowodu, id_st_typdow, nr_dowodu, rok, mc) VALUES (:a, :d::date, :t, 1, 2026, :m) RETURNING id",
                "a", asset, "d", date, "t", type, "m", mc);
        }

        /// <summary>A line of the value typed on the document's lines and saved, the lines closed (their routine 2).</summary>
        private static void TypeLineAndClose(MyControlPanel lines, decimal value)
        {
            PanelAddTests.SetActiveWindow(lines.MyForm.Handle);
            try
            {
                lines.Grid.Focus();
                EdenPanels.Click(lines, "TBSTDADD", "OK");
                EdenPanels.ChangeCell(lines, "b_wartosc", value);
                EdenPanels.ChangeCell(lines, "p_wartosc", value);
                EdenPanels.Click(lines, "TBSTDSAVE", "OK");
                Close(lines);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        /// <summary>Escape on the lines' grid: the lines close (their routine 2).</summary>
        private static void Close(MyControlPanel lines)
        {
            EdenPanels.WithAnswers(() =>
            {
                lines.Grid.Focus();
                var key = Message.Create(lines.Grid.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                lines.Grid.PreProcessControlMessage(ref key);
                Application.DoEvents();
                return true;
            }, "OK");
        }

        private static string Account(object asset, string typam)
        {
            return Convert.ToString(EdenHost.Scalar("SELECT string_agg(k.mc || ':' || k.wzw_da || '/' || k.wzm_da || '/' || k.uzm || '/' || k.rata, ' ' ORDER BY k.mc) FROM st_stam s " +
                "JOIN st_stam_k k ON k.id_st_stam = s.id WHERE s.id_st_stewi = :a AND s.typam = :t AND s.rok = 2026", "a", asset, "t", typam));
        }

        [Fact]
        public void AnAcceptedAssetsMonthlyDepreciationIsComputedFromItsAcceptance()
        {
            var asset = Asset("AM-122");
            // An acceptance of 10 March counts from April (TR01D_d_dowodu sets the document's month).
            var ot = Document(asset, "OT", "2026-03-10", 4);
            var lines = Lines("edenobldok", asset, ot, out var register);
            EdenHost.Dialogs.Clear();

            TypeLineAndClose(lines, 12000m);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("4:12000/0/0/0", Account(asset, "B"));
            Assert.Equal(30m, Convert.ToDecimal(EdenHost.Scalar("SELECT st_am FROM st_stam WHERE id_st_stewi = :a AND typam = 'B'", "a", asset)));

            // Amortyzacja / Obliczenie amortyzacji in April: 12000 × 30 % / 12, book and tax.
            S1AlgorTests.Answering(() => { S1ReportTests.Start(register.MyForm, "MMS1BTF01"); return true; });

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Obliczenie zakończone"));
            Assert.Equal("4:12000/0/0/300.00", Account(asset, "B"));
            Assert.Equal("4:12000/0/0/300.00", Account(asset, "P"));
            Assert.Equal(300.00m, Convert.ToDecimal(EdenHost.Scalar("SELECT m.rata FROM st_stam_m m JOIN st_stam s ON s.id = m.id_st_stam WHERE s.id_st_stewi = :a AND s.typam = 'B' AND m.mc = 4", "a", asset)));

            // Generowanie planu amortyzacji from April 2026, and the register's Plan amortyzacji, to
            // the month a year on: 2700 in 2026 (April to December), 3600 a year, ending in July 2029.
            S1AlgorTests.Answering(() => { S1ReportTests.Start(register.MyForm, "MMS1BTF04"); return true; }, "202604");
            Assert.Equal("2026:2700.00 2027:3600.00 2028:3600.00 2029:2100.00 end 2029-7", EdenHost.Scalar("SELECT string_agg(r.rok || ':' || r.umorzenie, ' ' ORDER BY r.rok) || ' end ' || min(p.rok_end) || '-' || min(p.mc_end) " +
                "FROM st_plan p JOIN st_plan_r r ON r.id_st_plan = p.id WHERE p.id_st_stewi = :a AND p.typam = 'B'", "a", asset));
            EdenHost.Dialogs.Clear();
            // Its parameters as a user sets them in its form: the plan's end a year on, no analytics.
            var printer = EdenPanels.RunReportItem(register, "TBTR01PLANAM", false, new System.Collections.Generic.Dictionary<string, object> { ["prrmm"] = "202704", ["analit"] = false });
            var page = printer.myImage.Spooler.SelectMany(p => p.Value).ToList();
            register.MyForm.Dispose();

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // 2027 to April: 3600 × 4 / 12, to date with 2026's 2700.
            Assert.Contains(page, l => l.Contains(";AM-122;Tokarka;") && l.Contains(";12000;0;1200.00;3900.00;2029-07;30"));
        }

        /// <summary>
        /// A liquidation (LT) takes the value off with its share of the depreciation written so far and
        /// marks the asset liquidated when nothing is left; a document closed again counts once.
        /// </summary>
        [Fact]
        public void ALiquidationTakesTheValueAndItsDepreciationOffOnce()
        {
            var asset = Asset("LT-122");
            var stam = EdenHost.Scalar("INSERT INTO st_stam (id_st_stewi, typam, rok, st_am, metld) VALUES (:a, 'B', 2026, 30, 'L') RETURNING id", "a", asset);
            EdenHost.Execute("INSERT INTO st_stam_k (id_st_stam, mc, wzw_da, wzm_da, rata, uzw, uzm) VALUES (:s, 0, 12000, 0, 0, 0, 0), (:s, 1, 0, 0, 300, 0, 0), (:s, 2, 0, 0, 300, 0, 0), (:s, 3, 0, 0, 300, 0, 0)", "s", stam);
            var lt = Document(asset, "LT", "2026-04-20", 4);
            var lines = Lines("edenobllt", asset, lt, out var register);
            EdenHost.Dialogs.Clear();

            TypeLineAndClose(lines, 4000m);
            // The lines opened and closed again.
            EdenPanels.Click((MyControlPanel)DalvofenBuilder.FindBottomControl(register.MyForm.TabControl.SelectedTab, "TR01D"), "TBTR01DSPEC");
            lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(register.MyForm.TabControl.SelectedTab, "TR01DS");
            Close(lines);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // A third of the value: a third of the 900 written off to March.
            Assert.Equal("0:12000/0/0/0 1:0/0/0/300 2:0/0/0/300 3:0/0/0/300 4:0/4000/300.00/0", Account(asset, "B"));
            Assert.Null(EdenHost.Scalar("SELECT b_datli FROM st_stewi WHERE id = :a", "a", asset) as DateTime?);

            EdenHost.Execute("UPDATE st_stdow_poz SET b_wartosc = 12000 WHERE id_st_stdow = :d", "d", lt);
            EdenPanels.Click((MyControlPanel)DalvofenBuilder.FindBottomControl(register.MyForm.TabControl.SelectedTab, "TR01D"), "TBTR01DSPEC");
            lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(register.MyForm.TabControl.SelectedTab, "TR01DS");
            Close(lines);
            register.MyForm.Dispose();

            Assert.Equal("4:0/12000/900.00/0", Account(asset, "B").Split(' ').Last());
            Assert.Equal(new DateTime(2026, 4, 20), EdenHost.Scalar("SELECT b_datli FROM st_stewi WHERE id = :a", "a", asset));
        }
    }
}
