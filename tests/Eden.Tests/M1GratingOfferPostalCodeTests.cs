using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A gratings offer's postal code rule (PRR01_kod, the rule of PRR02_kod), run from its column on PRR01.</summary>
    [Collection("Eden")]
    public class M1GratingOfferPostalCodeTests
    {
        [Fact]
        public void Prr01KodFoundOnceFillsTheEmptyTownPostOfficeAndCountry()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO kody_pocztowe (kod, miejscowosc, powiat, wojewodztwo) VALUES ('34-471', 'Ludźmierz', 'nowotarski', 'małopolskie'); " +
                "INSERT INTO iksys.sl_literalny (kods, wartosc, opis) VALUES ('WOJEWODZTWO', '12', 'małopolskie')");
            var empty = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kraty.kro_zlec (status) VALUES (0) RETURNING id"));
            var placed = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kraty.kro_zlec (status, miejsce, kraj) VALUES (0, 'Rogoźnik', 'PL') RETURNING id"));
            var panel = M1Shipped.Open("edenprr01kod", "PRR01");
            try
            {
                Func<long, string> code = offer =>
                {
                    var c = panel.ControlPanelController;
                    EdenPanels.SelectRow(panel, "id", offer);
                    return EdenPanels.WithAnswers(() =>
                    {
                        c.BeginEdit();
                        c.SetCellValue("kod", "34-471");
                        c.RunAlgorCv(3, "kod");
                        var text = c.GetCellValue("miejsce") + " | " + c.GetCellValue("poczta") + " | " + c.GetCellValue("kraj");
                        c.CancelEdit();
                        return text;
                    }, "OK");
                };
                EdenHost.Dialogs.Clear();

                Assert.Equal("Ludźmierz | Ludźmierz | Polska", code(empty));
                Assert.Equal("Rogoźnik | Ludźmierz | PL", code(placed));
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zlec WHERE id IN (:a, :b); DELETE FROM kody_pocztowe WHERE kod = '34-471'; " +
                    "DELETE FROM iksys.sl_literalny WHERE kods = 'WOJEWODZTWO' AND wartosc = '12'", "a", empty, "b", placed);
            }
        }
    }
}
