using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's declaration of an offer's galvanizing BOCR01DEKLARACJA, on the galvanizing offers OCR01.</summary>
    [Collection("Eden")]
    public class M1ReportGalvanizingOfferDeclarationTests
    {
        [Fact]
        public void Bocr01deklaracjaListsTheOffersLinesWithAnItemInOrderAndTheStandard()
        {
            EdenHost.Connect();
            var offer = EdenHost.Scalar("INSERT INTO ocynk.oc_oferta (rok_kal, numer) VALUES (2034, 7) RETURNING id");
            EdenHost.Execute(
                "WITH s AS (INSERT INTO mg_slin (indek, nazwa) VALUES ('DK-1', 'Słup stalowy'), ('DK-2', 'Brama przesuwna') RETURNING id, indek) " +
                "INSERT INTO ocynk.oc_oferta_spec (id_oc_oferta, lporz, nazwa, id_mg_slin) " +
                "SELECT :o, CASE indek WHEN 'DK-1' THEN 2 ELSE 1 END, 'oferta', id FROM s UNION ALL SELECT :o, 3, 'Bez asortymentu', NULL",
                "o", offer);
            var panel = M1Shipped.Open("edendekm1", "OCR01");
            try
            {
                EdenPanels.SelectRow(panel, "id", offer);
                EdenHost.Dialogs.Clear();
                var printer = EdenPanels.RunReportItem(panel, "M1BOCR01DEKLARACJA", false);
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Select(l => l.Substring(l.IndexOf(';') + 1)).ToList();
                // The lines by their number, named by their item; a line with no item is left out.
                Assert.Equal(new[] { "p01;1;;Brama przesuwna;", "p01;2;;Słup stalowy;" }, lines.Where(l => l.StartsWith("p01;")));
                Assert.Single(lines, l => l.StartsWith("STR;PN-EN ISO 1461;"));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
