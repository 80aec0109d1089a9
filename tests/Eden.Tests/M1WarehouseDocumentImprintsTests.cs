using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A warehouse document's imprints MR01NAD below MR01, with BMR01NADS opening the standards MR01NADS and
    /// BMR01NADSW writing the chosen standard's texts to the document (227_m1_warehouse_document_imprints.sql).</summary>
    [Collection("Eden")]
    public class M1WarehouseDocumentImprintsTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Starts the shipped item as EdenPanels.Click does, but leaves a window it opens to the test.</summary>
        private static void Press(Control root, string itemName)
        {
            var item = (IEdenClickable)EdenPanels.FindItem(root, itemName);
            typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar });
        }

        private static string Imprints(long document) => Convert.ToString(EdenHost.Scalar(
            "SELECT string_agg(pozycja || lporz || ':' || margines || ':' || font || ':' || bold || ':' || nadruk, ' ' ORDER BY pozycja) FROM mg_velsavik_opis WHERE id_mg_velsavik = :d",
            "d", document));

        [Fact]
        public void Bmr01nadsOpensTheStandardsWhereBmr01nadswWritesOnlyTheChosenOnesTextsToTheCurrentDocument()
        {
            EdenHost.Connect();
            var standard = Id("INSERT INTO mg_nadruki (kods, statu) VALUES ('STD-W27', 'A')");
            var another = Id("INSERT INTO mg_nadruki (kods, statu) VALUES ('STD-W28', 'A')");
            EdenHost.Execute("INSERT INTO mg_nadruki_opis (id_mg_nadruki, pozycja, lporz, margines, font, bold, nadruk) VALUES " +
                "(:n, 'B', 2, 8, 9, false, 'Towar odebrano'), (:n, 'A', 1, 10, 12, true, 'Wydano z magazynu'), (:a, 'A', 1, 10, 10, false, 'Inny')",
                "n", standard, "a", another);
            var document = Id("INSERT INTO mg_velsavik (numer, rok_kal) VALUES (2701, 2027)");
            var other = Id("INSERT INTO mg_velsavik (numer, rok_kal) VALUES (2702, 2027)");
            EdenHost.Execute("INSERT INTO mg_velsavik_opis (id_mg_velsavik, pozycja, lporz, margines, font, bold, nadruk) VALUES (:d, 'C', 1, 5, 10, false, 'Wcześniejszy')",
                "d", document);
            var panel = M1Shipped.Open("edenbmr01nads", "MR01");
            try
            {
                var imprints = M1Shipped.Spec(panel, document, "M1MR01NAD", "MR01NAD");
                Assert.Equal(1, imprints.ControlPanelController.Count);
                string title = null;

                // The standards open in a window of their own; there the standard is chosen and its button started.
                using (var timer = new Timer { Interval = 20 })
                {
                    var ticks = 0;
                    timer.Tick += (s, e) =>
                    {
                        var window = Application.OpenForms.OfType<CustomPanel>().FirstOrDefault(f => f.Visible);
                        if (window == null) return;
                        try
                        {
                            // The window's grid fills once it is shown.
                            EdenPanels.SelectRow(window.Panel, "id", standard);
                        }
                        catch (ArgumentException) when (++ticks < 50)
                        {
                            return;
                        }
                        timer.Stop();
                        title = window.Text;
                        Press(window.Panel, "M1BMR01NADSW");
                        window.Close();
                    };
                    timer.Start();
                    Press(imprints, "M1BMR01NADS");
                }

                Assert.Equal("Standardy nadruków", title);
                // The chosen standard's texts join the document's own imprint; the other standard and document are untouched.
                Assert.True("A1:10:12:true:Wydano z magazynu B2:8:9:false:Towar odebrano C1:5:10:false:Wcześniejszy" == Imprints(document),
                    Imprints(document) + " | " + string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("", Imprints(other));
                // MR01NAD was refreshed by the button.
                Application.DoEvents();
                Assert.Equal(3, imprints.ControlPanelController.Count);
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
