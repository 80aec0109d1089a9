using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Płace > Listy płac (PN01) with its lines (PN01S) and the component editor (PN01SF2) below: the panels shown whole, a
    /// line added by hand in the working month, a component's field typed and saved into pl_bpedit.
    /// </summary>
    [Collection("Eden")]
    public class P1PayrollListLinesComponentEditorTests
    {
        /// <summary>
        /// The lists and their lines open with their grids shown, the editor with its strips; a line added by Dodaj for a contract takes the
        /// working month; the editor shows the tab's component with its name beside its field, the amount typed there is
        /// stored by Zapisz, and another line shows its own stored amount.
        /// </summary>
        [Fact]
        public void ALineAddedByHandTakesTheWorkingMonthAndTheAmountTypedInTheEditorIsStored()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var key = "L" + Guid.NewGuid().ToString("N").Substring(0, 8);
            EdenHost.Execute("INSERT INTO pl_bpedit_cbox (kod_formatka, opis, lporz) VALUES (:k, 'Wynagrodzenia', -2000000000)", "k", key);
            var salary = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl, bpedit, kod_formatka, lporz) VALUES ('wynmc', 'Wynagrodzenie zasadnicze', true, :k, 1) RETURNING id", "k", key);
            Func<string, object> contract = surname => EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES " +
                "((SELECT id FROM ka_perso WHERE nazwisko = :s), '2026-01-01') RETURNING id", "s", surname);
            EdenHost.Execute("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES (:a, 'Jan', 'P'), (:b, 'Anna', 'P')", "a", key + "A", "b", key + "B");
            var hired = contract(key + "A");
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (:k, false) RETURNING id", "k", key);
            var other = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_pl_listy, id_ka_umowy, rok, mc) VALUES (:l, :u, 2026, 6) RETURNING id", "l", list, "u", contract(key + "B"));
            EdenHost.Execute("INSERT INTO pl_bpedit (id_pl_listy, id_pl_skladniki, kodskl, w_num, id_pl_listy_spec) VALUES (:l, :k, 'wynmc', 300, :s)", "l", list, "k", salary, "s", other);
            var lists = P1PanelTests.OpenShipped("edenpn01line", "PN01");
            PanelAddTests.SetActiveWindow(lists.MyForm.Handle);
            try
            {
                EdenPanels.SelectRow(lists, "id", list);
                var lines = EdenPanels.ShowTab(lists, "PN01S");
                var editor = EdenPanels.ShowTab(lines, "PN01SF2");
                Application.DoEvents();
                // The lists' and lines' grids show their rows, the editor its strips (Zapisz) whole.
                foreach (var panel in new[] { lists, lines })
                    Assert.True(panel.Grid.Height >= 40, panel.Name + " " + panel.Grid.Height);
                Assert.True(editor.Panel1.Height >= editor.ToolStrips.Sum(t => t.Height), editor.Panel1.Height + " " + editor.ToolStrips.Sum(t => t.Height));

                // Dodaj on the lines, the contract typed, Zapisz: the line is the working month's.
                lines.Grid.Focus();
                Click(lines, "TBSTDADD");
                Assert.True(lines.ControlPanelController.IsNew, string.Join(" | ", EdenHost.Dialogs));
                EdenPanels.ChangeCell(lines, "id_ka_umowy", hired);
                Click(lines, "TBSTDSAVE", "OK");
                var line = EdenHost.Scalar("SELECT id FROM pl_listy_spec WHERE id_pl_listy = :l AND id_ka_umowy = :u", "l", list, "u", hired);
                Assert.Equal("2026/6", EdenHost.Scalar("SELECT rok || '/' || mc FROM pl_listy_spec WHERE id = :s", "s", line));

                // The component's name beside its field; 5000 typed into it and Zapisz: stored for the line.
                EdenPanels.SelectRow(lines, "id", line);
                var field = (MyTextBox)editor.BindedControls["T01"];
                var caption = editor.PictureBox.PainterParams[field.IdPainter];
                Assert.Equal("Wynagrodzenie zasadnicze", caption.TextLabel);
                Assert.True(field.Left - caption.PointText.X >= TextRenderer.MeasureText(caption.TextLabel, caption.FontText).Width, field.Left + " " + caption.PointText);
                field.Controls[0].Focus();
                Application.DoEvents();
                GridCellTypingTests.TypeKeys(field, "5000");
                EdenHost.Dialogs.Clear();
                Click(editor, "TBSTDSAVE", "OK");
                Assert.Equal("wynmc 5000", EdenHost.Scalar("SELECT string_agg(kodskl || ' ' || w_num::float8, ', ') FROM pl_bpedit WHERE id_pl_listy_spec = :s", "s", line) + string.Join(" | ", EdenHost.Dialogs));

                // Each line shows its own amount.
                EdenPanels.SelectRow(lines, "id", other);
                Assert.Equal("300", field.Controls[0].Text);
                EdenPanels.SelectRow(lines, "id", line);
                Assert.Equal("5000", field.Controls[0].Text);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                lists.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_bpedit WHERE id_pl_listy = :l; DELETE FROM pl_listy_spec WHERE id_pl_listy = :l; DELETE FROM pl_listy WHERE id = :l; " +
                    "DELETE FROM pl_bpedit_cbox WHERE kod_formatka = :k; DELETE FROM pl_skladniki WHERE kod_formatka = :k", "l", list, "k", key);
            }
        }

        /// <summary>Clicks the item of the panel's own strips (the panels below it have theirs).</summary>
        internal static void Click(MyControlPanel panel, string item, params string[] answers) =>
            EdenPanels.ClickItem((Eden.Src.Gui.IEdenClickable)BankRenmeVexBankRoutinesTests.ToolItem(panel, item), answers);
    }
}
