using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// A ledger document's postings typed on KR01DEK below it on Dokumenty księgowe (143): the turnover rows their posting
    /// makes carry the accounts' names, a currency posting with no rate table number is refused by its rule.
    /// </summary>
    [Collection("Eden")]
    public class F1PostingTurnoverNamesTableNumberTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The chart's accounts 132 (a currency account), 201 and 401 of the year, a document of it, and its postings' tab below it.</summary>
        private static MyControlPanel Postings(short year, out long document)
        {
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, walutowe, poza_bil) VALUES (:r, 1, '132', 'Rachunek walutowy', true, false), " +
                "(:r, 1, '201', 'Rozrachunki z odbiorcami', false, false), (:r, 1, '401', 'Amortyzacja', false, false)", "r", year);
            var symbol = F1AlgorTests.Id("INSERT INTO sl_sd (rok, ksiegi, sd, opis, rej_vat) VALUES (:r, 1, 'PK', 'Polecenie księgowania', 'T')", "r", year);
            document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, ksiegi, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu, nr_dowodu, status) " +
                "VALUES (:r, 1, 12, :r, 12, :s, make_date(:r, 12, 10), 'PK/1', 2)", "r", year, "s", symbol);
            var documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rok", year, ":mc", (short)12, ":rokKal", year, ":mcKal", (short)12, ":ksiegi", (short)1);
            EdenPanels.SelectRow(documents, "id", document);
            EdenPanels.Click(documents, "F1KR01DEK");
            Application.DoEvents();
            return (MyControlPanel)DalvofenBuilder.FindBottomControl(documents.MyForm.TabControl.SelectedTab, "KR01DEK");
        }

        /// <summary>Dodaj on the postings' strip, each cell given typed on the new row (a currency by its symbol typed in its cell
        /// and picked from its list), Zapisz; each message answered OK.</summary>
        internal static void Post(MyControlPanel postings, params string[] cells)
        {
            var grid = postings.Grid;
            PanelAddTests.SetActiveWindow(postings.MyForm.Handle);
            try
            {
                grid.Focus();
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(postings, "TBSTDADD");
                for (var i = 0; i < cells.Length; i += 2)
                {
                    grid.CurrentCell.MoveTo(grid.Binder.PositionToRowIndex(postings.ControlPanelController.Count - 1), grid.Binder.NameToColIndex(cells[i]));
                    grid.Focus();
                    Type(grid, cells[i + 1]);
                }
                EdenPanels.Click(postings, "TBSTDSAVE", "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        /// <summary>The text typed into the current cell; in a list cell, its list then opened and the entry the text found clicked.</summary>
        internal static void Type(MyGridDataBoundGrid grid, string text)
        {
            GridCellTypingTests.TypeKeys(grid, text);
            if (grid.CurrentCell.Renderer is MyGridComboBoxCellRenderer list)
            {
                EdenPanels.WithAnswers(() => { grid.CurrentCell.ShowDropDown(); return true; });
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list.Lb, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            }
        }

        /// <summary>Wn 401 / Ma 201 of 100.00 typed, closed by Escape, which posts the document: the turnover rows of the year's
        /// accounts carry their names in the chart, which the turnover statements show.</summary>
        [Fact]
        public void APostedDocumentsTurnoverRowsCarryTheAccountsNamesOfTheYearsChart()
        {
            F1AlgorTests.LogIn();
            var postings = Postings(2046, out var document);
            try
            {
                Post(postings, "konto_wn", "401", "konto_ma", "201", "kwota", "100");
                Assert.False(postings.ControlPanelController.IsEdit, Dialogs);
                EdenPanels.WithAnswers(() =>
                {
                    postings.Grid.Focus();
                    var escape = Message.Create(postings.Grid.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                    postings.Grid.PreProcessControlMessage(ref escape);
                    Application.DoEvents();
                    return true;
                }, "OK");
                Assert.Equal("201 Rozrachunki z odbiorcami 100.00; 401 Amortyzacja 100.00", EdenHost.Scalar(
                    "SELECT string_agg(z.konto || ' ' || z.nazwa || ' ' || (m.wn + m.ma), '; ' ORDER BY z.konto) FROM ks_zsz z JOIN ks_zsz_m m ON m.id_ks_zsz = z.id " +
                    "WHERE z.rok = 2046 AND z.ksiegi = 1"));
            }
            finally
            {
                postings.MyForm.Dispose();
            }
        }

        /// <summary>Wn 132 / Ma 201 of 43.00, its currency picked and its rate 4.30 typed, its table number left empty: the save rule's
        /// own message asks for the number and the posting is not saved.</summary>
        [Fact]
        public void ACurrencyPostingWithNoTableNumberIsRefusedByItsRule()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO ks_waluta (symbw) VALUES ('E56')");
            var postings = Postings(2056, out var document);
            try
            {
                Post(postings, "konto_wn", "132", "konto_ma", "201", "kwota", "43", "id_ks_waluta", "E56", "kurs", "4.30");
                Assert.True(Dialogs.Contains("Konto walutowe - uzupełnij numer tabeli") && !Dialogs.Contains("Błąd"), Dialogs);
                Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document));
            }
            finally
            {
                EdenPanels.WithAnswers(() => { postings.ControlPanelController.CancelEdit(); return true; }, "OK");
                postings.MyForm.Dispose();
            }
        }
    }
}
