using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The contracts' field rules (MR04), the contractors' (KONTRSPR) and the item dictionary's (MS01) tool-strip searches, on their shipped tabs.</summary>
    [Collection("Eden")]
    public class M1ContractsItemLookupsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Edits the row's cell as the grid does and runs the column's rule after the change (3).</summary>
        private static void Change(MyControlPanel panel, string column, object value)
        {
            var controller = panel.ControlPanelController;
            EdenPanels.WithAnswers(() =>
            {
                if (!controller.IsEdit)
                    controller.BeginEdit();
                controller.SetCellValue(column, value);
                controller.RunAlgorCv(3, column);
                return true;
            });
        }

        private static string Column(MyControlPanel panel, string column) => string.Join(",", Enumerable.Range(0, panel.ControlPanelController.Count)
            .Select(i => { panel.ControlPanelController.Position = i; return Convert.ToString(panel.ControlPanelController.GetCellValue(column)); }));

        [Fact]
        public void Mr04TotalsTheContractWithItsAmendmentsAndTheMonthsInvoicedAndKeepsTheWorkLeftNotBelowZero()
        {
            EdenHost.Connect();
            var firm = EdenHost.Scalar("INSERT INTO kontr (skrot, kod, poczta, ulica) VALUES ('BUDMOST', '38-400', 'Krosno', 'Lwowska 5') RETURNING id");
            var person = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('B', :k) RETURNING id", "k", firm);
            var contract = EdenHost.Scalar("INSERT INTO ks_umowy (nr_umowy) VALUES ('U/1/2026') RETURNING id");
            var panel = M1Shipped.Open("edenmr04", "MR04");
            EdenPanels.SelectRow(panel, "id", contract);
            var c = panel.ControlPanelController;

            Change(panel, "kwota_umo", 1000m);
            Change(panel, "kwota_aneksow", 200m);
            Assert.Equal(1200m, Convert.ToDecimal(c.GetCellValue("kwota_razem")));
            Assert.Equal(1200m, Convert.ToDecimal(c.GetCellValue("kwota_do_wykonania")));
            Change(panel, "kwota_01", 300m);
            Change(panel, "kwota_12", 400m);
            Assert.Equal(700m, Convert.ToDecimal(c.GetCellValue("kwota_fak")));
            Assert.Equal(500m, Convert.ToDecimal(c.GetCellValue("kwota_do_wykonania")));
            // Invoiced over the total: nothing is left to do.
            Change(panel, "kwota_05", 900m);
            Assert.Equal(1600m, Convert.ToDecimal(c.GetCellValue("kwota_fak")));
            Assert.Equal(0m, Convert.ToDecimal(c.GetCellValue("kwota_do_wykonania")));

            Change(panel, "id_kontr_perso", person);
            Assert.Equal("38-400 Krosno Lwowska 5", c.GetCellValue("adres"));
            Assert.Equal(Convert.ToInt64(person), Convert.ToInt64(c.GetCellValue("f_id_kontr_perso")));
            EdenPanels.WithAnswers(() => { c.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        [Fact]
        public void KontrsprShowsTheContractorsMatchingTheShortNameTaxIdAndNumberTyped()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO kontr (skrot, nazwa1, nip, nr_kontr) VALUES ('KRAKBUD', 'Krakbud', '6790001', 'K100'), ('KRAKSTAL', 'Krakstal', '6790002', 'K200'), " +
                "('TARNSTAL', 'Tarnstal', '8730003', 'K101')");
            var panel = M1Shipped.Open("edenkontrspr", "KONTRSPR");
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "KONTRSPR_askrot").Text = "krak";
            Assert.Equal("KRAKBUD,KRAKSTAL", Column(panel, "skrot"));
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "KONTRSPR_anip").Text = "6790002";
            Assert.Equal("KRAKSTAL", Column(panel, "skrot"));
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "KONTRSPR_askrot").Text = "";
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "KONTRSPR_anip").Text = "";
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "KONTRSPR_anumer").Text = "k10";
            Assert.Equal("KRAKBUD,TARNSTAL", string.Join(",", Column(panel, "skrot").Split(',').OrderBy(s => s)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ms01FindsItemsByTheTextTheOtherFirmsIndexAndTheBarCodeTyped()
        {
            EdenHost.Connect();
            var aslin = EdenHost.Scalar("INSERT INTO mg_aslin (aslin) VALUES ('TOW') RETURNING id");
            var bolt = EdenHost.Scalar("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, statu) VALUES (:a, 'SR-M8', 'Śruba M8', false) RETURNING id", "a", aslin);
            var nut = EdenHost.Scalar("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, opis, statu) VALUES (:a, 'NK-M8', 'Nakrętka', 'do śruby', false) RETURNING id", "a", aslin);
            EdenHost.Execute("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, statu) VALUES (:a, 'SR-M9', 'Śruba stara', true)", "a", aslin);
            EdenHost.Execute("INSERT INTO mg_slin_obcy (id_mg_slin, indek_obcy) VALUES (:n, 'DIN934')", "n", nut);
            EdenHost.Execute("INSERT INTO mg_kody_kreskowe (id_mg_slin, kod_kreskowy) VALUES (:b, '5901234')", "b", bolt);
            var panel = M1Shipped.Open("edenms01find", "MS01");
            EdenHost.Dialogs.Clear();

            BankRenmeVexBankRoutinesTests.ToolItem(panel, "MS01_find").Text = "śrub";
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, "find"); return true; });
            Assert.Equal("NK-M8,SR-M8", Column(panel, "indek"));
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "MS01_indek_obcy").Text = "DIN9";
            Assert.Equal("NK-M8", Column(panel, "indek"));
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "MS01_kodkreskowy").Text = "590123";
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, "kodkreskowy"); return true; });
            Assert.Equal("SR-M8", Column(panel, "indek"));
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            panel.MyForm.Dispose();
        }
    
        [Fact]
        public void Pro16mListsTheScannedOrdersLinesAndSwitchesTheirDoneMark()
        {
            EdenHost.Connect();
            var order = EdenHost.Scalar("INSERT INTO mg_zam_obce DEFAULT VALUES RETURNING id");
            var first = EdenHost.Scalar("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, ilosc) VALUES (:o, 1, 5) RETURNING id", "o", order);
            EdenHost.Execute("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, ilosc) VALUES (:o, 2, 7), (NULL, 1, 9)", "o", order);
            var panel = M1Shipped.Open("edenpro16m", "PRO16M");

            BankRenmeVexBankRoutinesTests.ToolItem(panel, "PRO16M_kodkreskowy").Text = "/" + order;
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, "kodkreskowy"); return true; });
            Assert.Equal("5.000,7.000", string.Join(",", Column(panel, "ilosc").Split(',').Select(v => decimal.Parse(v).ToString("0.000", System.Globalization.CultureInfo.InvariantCulture))));
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "PRO16M_kodkreskowy").Text = "X1";
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, "kodkreskowy"); return true; });
            Assert.Contains("Użyłeś błędnego kod", Dialogs);

            M1Shipped.Run(panel, first, "M1BPRO13Z");
            Assert.Equal(true, EdenHost.Scalar("SELECT realizacja FROM mg_zam_obce_poz WHERE id = :i", "i", first));
            M1Shipped.Run(panel, first, "M1BPRO13Z");
            Assert.Equal(false, EdenHost.Scalar("SELECT realizacja FROM mg_zam_obce_poz WHERE id = :i", "i", first));
            panel.MyForm.Dispose();
        }
}
}
