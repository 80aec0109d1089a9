using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 011's fixed asset jobs: the asset card (TR01), depreciation and opening balance.</summary>
    [Collection("Eden")]
    public class S1AlgorCardDepreciationTests
    {
        [Fact]
        public void Tr01DrawsTheAssetCardsBookAndTaxFiguresOfTheModulesMonth()
        {
            EdenHost.Connect();
            var dzial = EdenHost.Scalar("INSERT INTO st_dzial (kods, opis) VALUES ('K1', 'Kotłownia') RETURNING id");
            var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa, b_rok_pu, b_mc_pu, p_rok_pu, p_mc_pu, b_rok_ku, b_mc_ku) " +
                "VALUES ('KR-001', 'Kocioł', '6', 2026, 2, 2026, 1, 2030, 12) RETURNING id");
            EdenHost.Execute("INSERT INTO st_stdow (id_st_stewi, d_dowodu, id_st_dzial) VALUES (:id, '2026-01-15', :d), (:id, '2026-05-01', NULL)", "id", id, "d", dzial);
            var b = EdenHost.Scalar("INSERT INTO st_stam (id_st_stewi, typam, rok, st_am, metld) VALUES (:id, 'B', 2026, 10, 'L') RETURNING id", "id", id);
            // Gross 12000 at the opening, depreciation 100 in February and March, 100 in April (after the module's March).
            EdenHost.Execute("INSERT INTO st_stam_k (id_st_stam, mc, wzw_da, wzm_da, rata, uzw, uzm) VALUES (:b, 0, 12000, 0, 0, 500, 0), (:b, 2, 0, 0, 100, 0, 0), (:b, 3, 0, 0, 100, 0, 0), (:b, 4, 0, 0, 100, 0, 0)", "b", b);
            // The register's own script (av_algor): A00 as the panel is built, A03 as its row changes.
            var panel = S1ReportTests.Open("edentr01", "MMS1TR01", "TR01");
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(panel, "id", id); return true; });

            var texts = panel.PictureBox.PainterParams.Select(p => p.PointText.X + "," + p.PointText.Y + ":" + p.TextLabel).ToList();
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("720,144:Wartość brutto", texts);
            // Book column (820): rate and method, March's rate, the year's, gross, accumulated (opening 500 + 200), net.
            Assert.Contains("820,43:10.00 L", texts);
            Assert.Contains("820,83:100.00", texts);
            Assert.Contains("820,123:200.00", texts);
            Assert.Contains("820,163:12 000.00", texts);
            Assert.Contains("820,203:700.00", texts);
            Assert.Contains("820,243:11 300.00", texts);
            // Tax column (960) without an account: zeros; start and end of depreciation; department up to March.
            Assert.Contains("960,163:0.00", texts);
            Assert.Contains("820,283:2026 02", texts);
            Assert.Contains("960,283:2026 01", texts);
            Assert.Contains("820,323:2030 12", texts);
            Assert.Contains("680,240:kotłownia", texts);
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// The S1 user's working month (iksys.users_mc) set before the login, the module's month March 2026;
        /// the shipped module form opened in that session.
        /// </summary>
        private static MyForm OpenAtMonth(string login, int mc)
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Ewa Środkowa", "S1#2026trwale");
            EdenHost.Execute("INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES (:u, 'S1', 2026, :mc, 2026, :mc, '0')", "u", login, "mc", mc);
            return S1AlgorTests.OpenModuleForm(login);
        }

        [Fact]
        public void Btf01RefusesToCalculateDepreciationInAnArchivedMonth()
        {
            var form = OpenAtMonth("edenbtf01a", 1);
            var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('AR-001', 'Archiwalny', '4') RETURNING id");
            EdenHost.Dialogs.Clear();

            S1AlgorTests.Answering(() => { S1ReportTests.Start(form, "MMS1BTF01"); return true; });
            form.Dispose();

            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("W miesiącach archiwalnych nie można liczyć amortyzacji")), string.Join(" | ", EdenHost.Dialogs));
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Czy wykonać obliczenie"));
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM st_stam WHERE id_st_stewi = :id", "id", id)));
        }

        [Fact]
        public void Btf01WritesTheMonthsDepreciationOfEachAccountAndAsksForItsLedgerNote()
        {
            var form = OpenAtMonth("edenbtf01", 3);
            var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('AM-001', 'Wózek', '7') RETURNING id");
            // Book 20 % of 6000 (100 a month); tax 50 % of 6000 with 5900 written off already (only 100 left).
            var b = EdenHost.Scalar("INSERT INTO st_stam (id_st_stewi, typam, rok, st_am) VALUES (:id, 'B', 2026, 20) RETURNING id", "id", id);
            var p = EdenHost.Scalar("INSERT INTO st_stam (id_st_stewi, typam, rok, st_am) VALUES (:id, 'P', 2026, 50) RETURNING id", "id", id);
            EdenHost.Execute("INSERT INTO st_stam_k (id_st_stam, mc, wzw_da, wzm_da, rata, uzw, uzm) VALUES (:b, 0, 6000, 0, 0, 0, 0), (:b, 1, 0, 0, 100, 0, 0), " +
                "(:p, 0, 6000, 0, 0, 5650, 0), (:p, 1, 0, 0, 250, 0, 0)", "b", b, "p", p);
            // The panel builder as the program has it once a module's form is open (SetCursor's balloon is its icon).
            Assert.NotNull(EdenPanels.WithAnswers(() => Eden.Src.Gui.DalvofenBuilder.GetInstance));
            EdenHost.Dialogs.Clear();

            // The menu item Amortyzacja / Obliczenie amortyzacji: its handler gives the script the form's
            // session as variables (the books, ksiegi 0, among them).
            S1AlgorTests.Answering(() => { S1ReportTests.Start(form, "MMS1BTF01"); return true; });

            form.Dispose();
            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.Contains("Czy wykonać obliczenie amortyzacji", dialogs);
            Assert.True(dialogs.Contains("Obliczenie zakończone"), dialogs);
            Assert.DoesNotContain("Błąd", dialogs);
            Assert.Equal("B:100.00 P:100.00", EdenHost.Scalar("SELECT string_agg(s.typam || ':' || k.rata, ' ' ORDER BY s.typam) FROM st_stam s JOIN st_stam_k k ON k.id_st_stam = s.id AND k.mc = 3 WHERE s.id_st_stewi = :id", "id", id));
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM iksys.noty WHERE rodzaj = 'AS1' AND rok = 2026 AND mc = 3")));
        }

        [Fact]
        public void Tr01KeepsAnAssetWithDocumentsAndAsksBeforeDeletingOneWithout()
        {
            EdenHost.Connect();
            var zDok = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('DL-001', 'Z dokumentem', '4') RETURNING id");
            var bezDok = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('DL-002', 'Bez dokumentu', '4') RETURNING id");
            EdenHost.Execute("INSERT INTO st_stdow (id_st_stewi, d_dowodu) VALUES (:id, '2026-02-01')", "id", zDok);
            var panel = S1ReportTests.Open("edentr01del", "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(panel, "id", zDok); return true; });
            EdenHost.Dialogs.Clear();

            // The panel's delete command (TBSTDDELETE): the register's script (A11) is asked first.
            EdenPanels.Click(panel, "TBSTDDELETE", "OK");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Wykasuj najpierw wszystkie dokumenty wybranego środka trwałego"));
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Czy chcesz wykasować") || d.Contains("Czy na pewno"));
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM st_stewi WHERE id = :id", "id", zDok)));

            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(panel, "id", bezDok); return true; });
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "Yes");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Czy chcesz wykasować środek trwały z ewidencji ?"));
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM st_stewi WHERE id = :id", "id", bezDok)));
            panel.MyForm.Dispose();
        }
    }
}
