using System;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 014's budget control of purchases (BudzetKontrola), started by its items on the purchase invoices ZR01 and
    /// their lines ZAR01SPEC: the budget's plan and execution of the invoice's year (version 1) by analytics or by task,
    /// with the lines of the invoices of variant 'W' paid after bank B1's latest statement.
    /// </summary>
    [Collection("Eden")]
    public class B1PurchaseBudgetControlReportTests
    {
        private static string[] Lines(MyPrinter printer, string report) =>
            printer.myImage.Spooler[1].Where(line => line.StartsWith(report + ";p0") && !line.StartsWith(report + ";p05")).ToArray();


        [Fact]
        public void TheInvoicesAndTheLinesReportsListThePlanAndExecutionOfTheYearWithTheUnpaidInvoiceLines()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("DELETE FROM ks_planzsz WHERE rok = 2037; DELETE FROM ks_faz_poz WHERE id_ks_faz IN (SELECT id FROM ks_faz WHERE rok = 2037); " +
                "DELETE FROM ks_faz WHERE rok = 2037; INSERT INTO sl_bank (kods) SELECT 'B1' WHERE NOT EXISTS (SELECT 1 FROM sl_bank WHERE kods = 'B1'); " +
                "INSERT INTO ks_bank (id_sl_bank, data_do) SELECT id, '2037-02-28' FROM sl_bank WHERE kods = 'B1'; " +
                "INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, sub1, sub2, sub8, kw_plan, kw_wyk) VALUES (2037, 11, 1, 1, '600', '4210', '0110A1', 1000, 100), " +
                "(2037, 12, 1, 1, '600', '4210', '0110A1', 1000, 300), (2037, 12, 1, 2, '600', '4210', '0110A1', 5000, 5000), (2037, 12, 1, 1, '700', '4300', '0220B2', 400, 0)");
            var invoice = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_faz (nr_dowodu, lp_fak, rok_fak, rok, mc, ksiegi, wariant, data_zaplaty) " +
                "VALUES ('FZ/B1/1', 7, 2037, 2037, 12, 1, 'W', '2099-03-10') RETURNING id"));
            EdenHost.Execute("INSERT INTO ks_faz_poz (id_ks_faz, opis, sub1, sub2, sub8, kwota) VALUES (:f, 'Paliwo', '4210', '600', '0110A1', 80)", "f", invoice);
            var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            EdenPanels.SelectRow(invoices, "id", invoice);

            var printer = EdenPanels.RunReportItem(invoices, "B1BZAR01DRUBP", false, "2");
            Assert.Equal(new[] { "Eden: Podaj ilość analityk" }, EdenHost.Dialogs);
            // The year's plan, the month's (December's state less November's) and the year's execution, and what is left,
            // by activity and paragraph, the unpaid invoice line beside the plan; version 2 left out.
            Assert.Equal(new[]
            {
                "BZAR01DRUBP;p02;600-4210;F-Z Lp.7-Paliwo;0;80.00;80.00;-80.00;",
                "BZAR01DRUBP;p02;600-4210;;1000.00;200.00;300.00;700.00;",
                "BZAR01DRUBP;p03;600;F-Z Lp.7-Paliwo;1000.00;280.00;380.00;620.00;",
                "BZAR01DRUBP;p02;700-4300;;400.00;0.00;0.00;400.00;",
                "BZAR01DRUBP;p03;700;;400.00;0.00;0.00;400.00;",
                "BZAR01DRUBP;p04;;Razem;1400.00;280.00;380.00;1020.00;",
            }, Lines(printer, "BZAR01DRUBP"));

            EdenHost.Dialogs.Clear();
            printer = EdenPanels.RunReportItem(invoices, "B1BZAR01DRUBZ", false, "1");
            Assert.Equal(new[] { "Eden: Podaj ilość analityk (max 6)" }, EdenHost.Dialogs);
            // By the task's function (sub8's first two characters): function 02's plan, and the total of the plan, the
            // month's and the year's execution with the invoice line and what is left (the rows of function 01 come in
            // either order, as the plan's and the invoice line's rows tie).
            var byTask = Lines(printer, "BZAR01DRUBZ");
            Assert.Contains("BZAR01DRUBZ;p03;02;;400.00;0.00;0.00;400.00;", byTask);
            Assert.Equal("BZAR01DRUBZ;p04;;Razem;1400.00;280.00;380.00;1020.00;", byTask.Last());

            EdenPanels.Click(invoices, "F1ZR01POZ");
            System.Windows.Forms.Application.DoEvents();
            var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(invoices.MyForm.TabControl.SelectedTab, "ZAR01SPEC");
            EdenPanels.SelectRow(lines, "id_ks_faz", invoice);
            EdenHost.Dialogs.Clear();
            printer = EdenPanels.RunReportItem(lines, "B1BZAR01SPECDRUBP", false);
            Assert.Empty(EdenHost.Dialogs);
            // The line's paragraph 4210 (its sub1, the plan's sub2) keeps activity 600's plan and leaves 700-4300 out (its
            // rows' grouping follows the order of tied rows, so only the total is compared).
            var ofLine = Lines(printer, "BZAR01SPECDRUBP");
            Assert.DoesNotContain(ofLine, line => line.Contains("400.00"));
            Assert.Equal("BZAR01SPECDRUBP;p04;;Razem;1000.00;280.00;380.00;620.00;", ofLine.Last());

            printer = EdenPanels.RunReportItem(lines, "B1BZAR01SPECDRUBZ", false);
            Assert.Empty(EdenHost.Dialogs);
            // By the task's levels (function, kind, group, task) and the line's own analytics: the plan of task 0110A1 and the
            // line, the other task left out.
            var ofTask = Lines(printer, "BZAR01SPECDRUBZ");
            Assert.DoesNotContain(ofTask, line => line.Contains("400.00"));
            Assert.Equal("BZAR01SPECDRUBZ;p04;;Razem;1000.00;280.00;380.00;620.00;", ofTask.Last());
            invoices.MyForm.Dispose();
        }
    }
}
