/*
 * Runs the gratings' month lock MMF1KF33 twice on an F1 form opened with :rokKal and :mcKal,
 * scripting the dialog answers. The lock is read back from the positions of the KRATYBLOKM
 * dictionary. The first run, answering Yes, sets the lock to the form's year and month; the
 * second, answering No to that, lifts it.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings' month lock BKF33, started from its menu item.</summary>
    [Collection("Eden")]
    public class F1GratingsMonthLockTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Bkf33SetsTheGratingsLockToTheCalendarMonthAndLiftsIt()
        {
            F1AlgorTests.LogIn();
            // Deletes the positions before the dictionary itself, so the run starts with no lock,
            // which the first dialog is expected to report.
            EdenHost.Execute("DELETE FROM firma_slownik_poz WHERE id_firma_slownik IN (SELECT id FROM firma_slownik WHERE kods = 'KRATYBLOKM'); DELETE FROM firma_slownik WHERE kods = 'KRATYBLOKM'");
            var form = F1AlgorTests.OpenForm(":rokKal", (short)2074, ":mcKal", (short)3);
            // Joins every position's parametr with commas and shows a null as '-'. A single '-'
            // therefore means one position whose lock was cleared rather than deleted.
            Func<object> lockMonth = () => EdenHost.Scalar("SELECT string_agg(coalesce(p.parametr, '-'), ',') FROM firma_slownik f JOIN firma_slownik_poz p ON p.id_firma_slownik = f.id WHERE f.kods = 'KRATYBLOKM'");

            EdenPanels.WithAnswers(() => { F1AlgorTests.Start(form, "MMF1KF33"); return true; }, "Yes", "OK");
            Assert.True(Dialogs().Contains("Aktualnie brak blokady") && Dialogs().Contains("Blokada ustawiona do miesiąca 2074-03"), Dialogs());
            Assert.Equal("2074-03", lockMonth());

            // Declining the lock asks to lift it.
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { F1AlgorTests.Start(form, "MMF1KF33"); return true; }, "No", "Yes", "OK");
            Assert.True(Dialogs().Contains("Blokada ustawiona jest do miesiąca 2074-03") && Dialogs().Contains("Blokada zdjęta"), Dialogs());
            Assert.Equal("-", lockMonth());
            form.Dispose();
        }
    }
}
