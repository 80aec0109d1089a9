/*
 * Checks that the positions tab of the shipped HS07 dictionary validates the parameter column
 * against the dictionary it sits under. Two dictionary rows are recreated, then a local save
 * routine runs three times in order against the same open panel. Each run selects a dictionary,
 * adds a position coded 1/2 with the given parameter and saves it while collecting dialogs. It
 * then returns the parameters stored for that dictionary together with every dialog text.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's HR dictionary HS07 with its positions HS07S (own script, AvKadry).</summary>
    [Collection("Eden")]
    public class P1HrDictionaryTests
    {
        [Fact]
        public void Hs07sRefusesAWorkingTimeParameterThatIsNoNumber()
        {
            EdenHost.Connect();
            // Positions are removed before their dictionaries because they point at them through
            // id_ka_slownik; leftovers from an earlier run would otherwise show up in the
            // string_agg results below.
            EdenHost.Execute("DELETE FROM ka_slownik_poz WHERE id_ka_slownik IN (SELECT id FROM ka_slownik WHERE kods IN ('WYM-ETATU', 'HS07-INNY'))");
            EdenHost.Execute("DELETE FROM ka_slownik WHERE kods IN ('WYM-ETATU', 'HS07-INNY')");
            var etat = EdenHost.Scalar("INSERT INTO ka_slownik (kods, opis) VALUES ('WYM-ETATU', 'Wymiar etatu') RETURNING id");
            var inny = EdenHost.Scalar("INSERT INTO ka_slownik (kods, opis) VALUES ('HS07-INNY', 'Inny') RETURNING id");
            var dictionary = P1PanelTests.OpenShipped("edenhs07p1", "HS07");

            // The result is the dictionary's stored parameters joined by commas, then a space,
            // then the dialogs joined by " | "; a clean save of 0.5 gives "0.5 ", since nothing
            // else is stored and no dialog was raised.
            Func<object, string, string> save = (slownik, parametr) =>
            {
                EdenPanels.SelectRow(dictionary, "id", slownik);
                var positions = EdenPanels.ShowTab(dictionary, "HS07S");
                var controller = positions.ControlPanelController;
                EdenPanels.WithAnswers(() => { controller.AddNew(); return true; });
                controller.SetCellValue("kods", "1/2");
                controller.SetCellValue("parametr", parametr);
                PanelAddTests.SetActiveWindow(positions.MyForm.Handle);
                positions.Grid.Focus();
                // Dialogs are cleared just before the save so the returned text holds only the
                // save's own messages; "OK" is ready to answer the refusal message.
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.Save(positions); return true; }, "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                // A refused save leaves the controller in edit, and cancelling drops the unsaved
                // position so it cannot carry into the next call.
                if (controller.IsEdit) controller.CancelEdit();
                return Convert.ToString(EdenHost.Scalar("SELECT string_agg(parametr, ',') FROM ka_slownik_poz WHERE id_ka_slownik = :s", "s", slownik)) + " " + string.Join(" | ", EdenHost.Dialogs);
            };

            // In the working-time dictionary a parameter that is no number is refused, a number saved; elsewhere any text is kept.
            var refused = save(etat, "pół"); Assert.True(refused.Contains("Wartość pola Parametr jest niepoprawna"), refused);
            // The refused "pół" was never stored, so only 0.5 is listed and no dialog follows it.
            Assert.Equal("0.5 ", save(etat, "0.5"));
            Assert.Equal("pół ", save(inny, "pół"));
            dictionary.MyForm.Dispose();
        }
    }
}
