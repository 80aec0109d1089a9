using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The shipments MR01WYS below the warehouse documents MR01 (217_m1_warehouse_document_shipments.sql): a new
    /// shipment takes the documents marked on MR01, else the current one, once saved (MR01WYS's own A09/A10; an edited one none), the shipments found by a linked document's
    /// number within the year (MR01WYS_find), a shipment's documents MR01WYSWZ with BMR01WYSWZ1 adding the current document.</summary>
    [Collection("Eden")]
    public class M1WarehouseDocumentShipmentsTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string Linked(long shipment) => string.Join(",", EdenHost.Scalar(
            "SELECT string_agg(d.numer::text, ',' ORDER BY d.numer) FROM produkcja.wysylka_wz w JOIN mg_velsavik d ON d.id = w.id_mg_velsavik WHERE w.id_wysylka = :w",
            "w", shipment));

        /// <summary>Types the text into the tool strip's field (its text-changed rule, A05, runs).</summary>
        private static void Type(MyControlPanel panel, string name, string text)
        {
            EdenPanels.WithAnswers(() => panel.ToolStrips.SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == name).Text = text);
        }

        private static string Numbers(MyControlPanel panel)
        {
            var c = panel.ControlPanelController;
            return string.Join(",", Enumerable.Range(0, c.Count).Select(i => Convert.ToString(c.GetCellValue(i, "numer"))).OrderBy(x => x, StringComparer.Ordinal));
        }

        /// <summary>Sets the columns' values in the panel's row being edited, the current cell on the first, as a user types them, and saves it.</summary>
        private static void Save(MyControlPanel panel, params object[] columnValues)
        {
            EdenHost.Dialogs.Clear();
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            var grid = panel.Grid;
            grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, grid.Binder.FieldToColIndex(grid.Binder.NameToField((string)columnValues[0])));
            EdenPanels.WithAnswers(() =>
            {
                for (var i = 0; i < columnValues.Length; i += 2)
                    panel.ControlPanelController.SetCellValue((string)columnValues[i], columnValues[i + 1]);
                panel.ControlPanelController.Save(panel);
                return true;
            }, "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.False(panel.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
        }

        /// <summary>Adds a shipment of the number in 2031 on MR01WYS by its add and save commands; returns its id.</summary>
        private static long Add(MyControlPanel shipments, int number)
        {
            EdenPanels.Click(shipments, "TBSTDADD", "OK");
            Save(shipments, "numer", number, "rok_kal", (short)2031);
            return Convert.ToInt64(EdenHost.Scalar("SELECT id FROM produkcja.wysylka WHERE numer = :n AND rok_kal = 2031", "n", number));
        }

        [Fact]
        public void Mr01wysLinksTheMarkedOrCurrentDocumentsToANewShipmentFindsItByADocumentAndAddsAnother()
        {
            EdenHost.Connect();
            var kind = Id("INSERT INTO mg_dowody (typdo) VALUES ('WZQ')");
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('WZQ')");
            var first = Id("INSERT INTO mg_velsavik (numer, id_mg_dowody, id_mg_magazyny, rok_kal) VALUES (7701, :k, :m, 2031)", "k", kind, "m", store);
            var second = Id("INSERT INTO mg_velsavik (numer, id_mg_dowody, id_mg_magazyny, rok_kal) VALUES (7802, :k, :m, 2031)", "k", kind, "m", store);
            var older = Id("INSERT INTO produkcja.wysylka (numer, rok_kal) VALUES (3, 2031)");
            EdenHost.Execute("INSERT INTO produkcja.wysylka_wz (id_wysylka, id_mg_velsavik) VALUES (:w, :d)", "w", older, "d", second);
            Id("INSERT INTO produkcja.wysylka (numer, rok_kal) VALUES (4, 2030)");
            var documents = M1Shipped.Open("edenmr01wys", "MR01");
            try
            {
                var shipments = M1Shipped.Spec(documents, first, "M1MR01WYS", "MR01WYS");
                Application.DoEvents();
                // A new shipment, saved, takes the document current on MR01 (none marked there).
                var added = Add(shipments, 5);
                Assert.Equal("7701", Linked(added));

                // Found within the year by the start of a linked document's number; an empty search lists the year.
                Type(shipments, "MR01WYS_rok_kal", "2031");
                Type(shipments, "MR01WYS_find", "78");
                Assert.Equal("3", Numbers(shipments));
                Type(shipments, "MR01WYS_find", "77");
                Assert.Equal("5", Numbers(shipments));
                Type(shipments, "MR01WYS_find", "");
                Assert.Equal("3,5", Numbers(shipments));

                // With documents marked on MR01, a new shipment takes them all; an edited shipment takes none.
                foreach (var document in new[] { first, second })
                    documents.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(
                        documents.Grid.Binder.PositionToRowIndex(documents.ControlPanelController.Find("id", document))), true);
                Assert.Equal("7701,7802", Linked(Add(shipments, 6)));
                EdenPanels.SelectRow(shipments, "id", older);
                EdenPanels.WithAnswers(() => { shipments.ControlPanelController.BeginEdit(); return true; }, "OK");
                Save(shipments, "opis", "Paleta");
                documents.Grid.Selections.Clear();
                Assert.Equal("Paleta", EdenHost.Scalar("SELECT opis FROM produkcja.wysylka WHERE id = :w", "w", older));
                Assert.Equal("7802", Linked(older));

                // The shipment's documents; the current document on MR01 added to it once, however often asked.
                var linked = M1Shipped.Spec(shipments, added, "M1MR01WYSWZ", "MR01WYSWZ");
                Application.DoEvents();
                Assert.Equal("7701", Numbers(linked));
                Assert.Equal("WZQ", Convert.ToString(linked.ControlPanelController.GetCellValue("typdo")));
                EdenPanels.SelectRow(documents, "id", second);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(linked, "M1BMR01WYSWZ1");
                EdenPanels.Click(linked, "M1BMR01WYSWZ1");
                Application.DoEvents();
                Assert.Empty(EdenHost.Dialogs);
                Assert.Equal("7701,7802", Linked(added));
                Assert.Equal("7701,7802", Numbers(linked));
                Assert.Equal("7802", Linked(older));
            }
            finally
            {
                documents.MyForm.Dispose();
            }
        }
    }
}
