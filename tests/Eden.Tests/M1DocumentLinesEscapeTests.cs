/*
 * Drives MR01 and its lines panel MR01SPEC through the Windows message loop. Key presses go
 * through the control's message pre-processing, Application.DoEvents pumps the loop, and UI-thread
 * exceptions are caught through Application.ThreadException. Each test inserts its own store and
 * PWKOM documents, opens MR01 as a fresh login, narrows the panel to that store through the
 * MR01_id_mg_magazyny combo, and then opens a chosen document's lines. The checks cover Escape
 * closing the lines and returning focus, reopened lines raising no lock, and open lines reloading
 * for the newly selected document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A warehouse document's lines (MR01SPEC) opened by "Pozycje dokumentu" on MR01, closed by Escape on their grid, and the
    /// document panel given the focus again, the keys and focus going through the message loop as a user's do; and the lock a document's open lines
    /// take on it, left there when the document's row moved, is its user's own.</summary>
    [Collection("Eden")]
    public class M1DocumentLinesEscapeTests
    {
        private static void Key(Control control, Keys key)
        {
            // 0x0100 is WM_KEYDOWN: the key code goes in wParam and lParam stays zero.
            var message = Message.Create(control.Handle, 0x0100, (IntPtr)key, IntPtr.Zero);
            // PreProcessControlMessage lets the control and its parents handle command keys such
            // as Escape, and DoEvents then processes whatever that queued.
            control.PreProcessControlMessage(ref message);
            Application.DoEvents();
        }

        [Fact]
        public void LinesClosedByEscapeLeaveTheDocumentPanelTheFocusAndTheProgramUp()
        {
            EdenHost.Connect();
            var store = EdenHost.Scalar("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('ESC', 'Pozycje Escape') RETURNING id");
            var doc = EdenHost.Scalar("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, numer, data, rok, mc, rok_kal, mc_kal, ksiegi, opera) " +
                "SELECT :m, id, 1, current_date, 2026, 12, 2026, 12, 1, '1' FROM mg_dowody WHERE typdo = 'PWKOM' RETURNING id", "m", store);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, ilosc) VALUES (:d, 1, '1', 2), (:d, 2, '1', 3)", "d", doc);
            // Exceptions raised on the UI thread are collected here instead of stopping the run;
            // the handler is removed in finally.
            var errors = new List<Exception>();
            ThreadExceptionEventHandler handler = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += handler;
            var panel = M1Shipped.Open("edenmr01esc", "MR01");
            try
            {
                // Choosing this test's store in the combo limits MR01 to the document just
                // inserted.
                EdenPanels.WithAnswers(() => ((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "MR01_id_mg_magazyny")).ComboBox.SelectedValue = store);
                var lines = M1Shipped.Spec(panel, doc, "M1MR01SPEC", "MR01SPEC");
                EdenPanels.WithAnswers(() =>
                {
                    lines.Grid.Focus();
                    Key(lines.Grid, Keys.Down);
                    Key(lines.Grid, Keys.Escape);
                    panel.Focus();
                    Application.DoEvents();
                    return true;
                }, "OK", "OK");

                // The lines must be hidden, the focus must be back in the document grid, and no
                // exception may have been caught.
                Assert.False(lines.MyControl.Visible);
                Assert.True(panel.Grid.ContainsFocus);
                Assert.Empty(errors);
            }
            finally
            {
                Application.ThreadException -= handler;
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void ADocumentsLinesOpenedAgainAfterTheDocumentsRowMovedAreNotLockedAgainstTheirUser()
        {
            EdenHost.Connect();
            var store = EdenHost.Scalar("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('BLK', 'Blokada własna') RETURNING id");
            var docs = EdenHost.Command("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, numer, data, rok, mc, rok_kal, mc_kal, ksiegi, opera) " +
                "SELECT :m, id, n, current_date, 2026, 12, 2026, 12, 1, '1' FROM mg_dowody, generate_series(1, 2) n WHERE typdo = 'PWKOM' RETURNING id", "m", store);
            var ids = new List<object>();
            using (var reader = docs.ExecuteReader()) while (reader.Read()) ids.Add(reader[0]);
            var panel = M1Shipped.Open("edenmr01blk", "MR01");
            try
            {
                EdenPanels.WithAnswers(() => ((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "MR01_id_mg_magazyny")).ComboBox.SelectedValue = store);
                // Opening the first document's lines takes a lock on it; moving the row to the
                // second document leaves that lock in place.
                M1Shipped.Spec(panel, ids[0], "M1MR01SPEC", "MR01SPEC");
                EdenPanels.SelectRow(panel, "id", ids[1]);
                EdenHost.Dialogs.Clear();
                var lines = M1Shipped.Spec(panel, ids[0], "M1MR01SPEC", "MR01SPEC");

                // On reopening, no dialog may mention "zablokowany" and Blokada must be false,
                // because the lock belongs to this same user.
                Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("zablokowany"));
                Assert.False(lines.ControlPanelController.ControlPanelLockController.Blokada);
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void ADocumentsOpenLinesFollowTheDocumentsRowWhenItMoves()
        {
            EdenHost.Connect();
            var store = EdenHost.Scalar("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('FOL', 'Pozycje za dokumentem') RETURNING id");
            var docs = EdenHost.Command("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, numer, data, rok, mc, rok_kal, mc_kal, ksiegi, opera) " +
                "SELECT :m, id, n, current_date, 2026, 12, 2026, 12, 1, '1' FROM mg_dowody, generate_series(1, 2) n WHERE typdo = 'PWKOM' RETURNING id", "m", store);
            var ids = new List<object>();
            using (var reader = docs.ExecuteReader()) while (reader.Read()) ids.Add(reader[0]);
            // Only the first document gets lines, so the line count shows which document the open
            // lines panel is showing.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, ilosc) VALUES (:d, 1, '1', 2), (:d, 2, '1', 3)", "d", ids[0]);
            var panel = M1Shipped.Open("edenmr01fol", "MR01");
            try
            {
                EdenPanels.WithAnswers(() => ((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "MR01_id_mg_magazyny")).ComboBox.SelectedValue = store);
                var lines = M1Shipped.Spec(panel, ids[0], "M1MR01SPEC", "MR01SPEC");
                Assert.Equal(2, lines.ControlPanelController.Count);
                EdenPanels.SelectRow(panel, "id", ids[1]);

                // Selecting the second document, without reopening the lines, reloads them and
                // leaves zero lines.
                Assert.Equal(0, lines.ControlPanelController.Count);
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
