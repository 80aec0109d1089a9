/*
 * Drives the PRR01 offers panel through its controller to check two column rules against real
 * database rows: the postal code rule on kod and the contractor rule on id_kontr_perso. Each test
 * inserts its own rows, opens the panel under its own login, selects an offer, begins an edit,
 * sets a value, runs the column's routine 3 (after routine 1 where the contractor is chosen),
 * reads cells back and cancels the edit. The work runs under WithAnswers with "OK", and the
 * recorded dialogs are checked afterwards. Inserted rows are deleted in finally blocks after the
 * form is disposed.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A gratings offer's postal code rule (PRR01_kod, the rule of PRR02_kod) and contractor rule (PRR01_id_kontr_perso), run from their columns on PRR01.</summary>
    [Collection("Eden")]
    public class M1GratingOfferAddressContractorTests
    {
        [Fact]
        public void Prr01KodFoundOnceFillsTheEmptyTownPostOfficeAndCountry()
        {
            EdenHost.Connect();
            // The postal code row and a dictionary row carrying the same voivodeship name as that
            // code are both inserted, so the code is found exactly once and its voivodeship has a
            // dictionary entry.
            EdenHost.Execute("INSERT INTO kody_pocztowe (kod, miejscowosc, powiat, wojewodztwo) VALUES ('34-471', 'Ludźmierz', 'nowotarski', 'małopolskie'); " +
                "INSERT INTO iksys.sl_literalny (kods, wartosc, opis) VALUES ('WOJEWODZTWO', '12', 'małopolskie')");
            // One offer with town and country empty and one with both already set, to show which
            // fields the rule fills and which it leaves alone.
            var empty = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kraty.kro_zlec (status) VALUES (0) RETURNING id"));
            var placed = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kraty.kro_zlec (status, miejsce, kraj) VALUES (0, 'Rogoźnik', 'PL') RETURNING id"));
            var panel = M1Shipped.Open("edenprr01kod", "PRR01");
            try
            {
                // Reused for both offers: selects the offer, sets kod, runs its routine 3 and
                // joins town, post office and country with " | ". Cancelling the edit leaves the
                // offer row as inserted before the next call.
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
                // Cleared after opening, so the final count covers only dialogs raised by the
                // rule.
                EdenHost.Dialogs.Clear();

                // Empty offer: town and post office both take Ludźmierz, and the empty country
                // becomes Polska.
                Assert.Equal("Ludźmierz | Ludźmierz | Polska", code(empty));
                // Filled offer: Rogoźnik and PL stay as they were, and only the post office is
                // filled.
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

        [Fact]
        public void Prr01KodFoundOnceWithAVoivodeshipMissingFromTheDictionaryStillFillsTheTown()
        {
            EdenHost.Connect();
            // No iksys.sl_literalny row is inserted for this voivodeship, unlike the previous
            // test.
            EdenHost.Execute("INSERT INTO kody_pocztowe (kod, miejscowosc, powiat, wojewodztwo) VALUES ('34-472', 'Maruszyna', 'nowotarski', 'podhalańskie')");
            var empty = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kraty.kro_zlec (status) VALUES (0) RETURNING id"));
            var panel = M1Shipped.Open("edenprr01kod2", "PRR01");
            try
            {
                var c = panel.ControlPanelController;
                EdenPanels.SelectRow(panel, "id", empty);
                var text = EdenPanels.WithAnswers(() =>
                {
                    c.BeginEdit();
                    c.SetCellValue("kod", "34-472");
                    c.RunAlgorCv(3, "kod");
                    var t = c.GetCellValue("miejsce") + " | " + c.GetCellValue("poczta") + " | " + c.GetCellValue("kraj");
                    c.CancelEdit();
                    return t;
                }, "OK");

                // The missing dictionary entry still gives town, post office and country, just as
                // a found one does.
                Assert.Equal("Maruszyna | Maruszyna | Polska", text);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zlec WHERE id = :a; DELETE FROM kody_pocztowe WHERE kod = '34-472'", "a", empty);
            }
        }

        [Fact]
        public void Prr01IdKontrPersoAnotherClientDropsTheContactsTakesItsCountrysInvoiceVersionAndABlockedOneIsRefused()
        {
            EdenHost.Connect();
            // Inserts a kontr row and a kontr_perso row of kind 'K' pointing at it in one
            // statement. The returned id is the kontr_perso id, the value the offer stores in
            // id_kontr_perso.
            Func<string, string, bool, long> client = (name, country, blocked) => Convert.ToInt64(EdenHost.Scalar(
                "WITH k AS (INSERT INTO kontr (skrot, kraj, blokada_ksi) VALUES (:n, :c, :b) RETURNING id) INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id",
                "n", name, "c", country, "b", blocked));
            var first = client("Stalbud", "POLSKA", false);
            var russian = client("Uralstal", "ROSJA", false);
            var blocked = client("Dłużnik", "POLSKA", true);
            // This row's id is the value wersja_faktury is expected to receive once the Russian
            // client is chosen.
            var russianVersion = Convert.ToInt64(EdenHost.Scalar("INSERT INTO lang_znacznik (lang, warix) VALUES ('RUS', 'D') RETURNING id"));
            // The offer starts on the first client and has two contact rows, which changing the
            // client is expected to delete.
            var offer = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kraty.kro_zlec (status, zlepr, id_kontr_perso) VALUES (0, 'K', :k) RETURNING id", "k", first));
            EdenHost.Execute("INSERT INTO kraty.kro_os_kontakt (id_kro_zlec) VALUES (:o), (:o)", "o", offer);
            var panel = M1Shipped.Open("edenprr01kon", "PRR01");
            try
            {
                // Routine 1 runs before the value changes and routine 3 after it. The returned
                // text joins id_kontr_perso, f_id_kontr_perso, wersja_faktury and sj_swiad_poch
                // with single spaces.
                Func<long, string> choose = who =>
                {
                    var c = panel.ControlPanelController;
                    EdenPanels.SelectRow(panel, "id", offer);
                    return EdenPanels.WithAnswers(() =>
                    {
                        c.BeginEdit();
                        c.RunAlgorCv(1, "id_kontr_perso");
                        c.SetCellValue("id_kontr_perso", who);
                        c.RunAlgorCv(3, "id_kontr_perso");
                        var text = c.GetCellValue("id_kontr_perso") + " " + c.GetCellValue("f_id_kontr_perso") + " " + c.GetCellValue("wersja_faktury") + " " + c.GetCellValue("sj_swiad_poch");
                        c.CancelEdit();
                        return text;
                    }, "OK");
                };
                EdenHost.Dialogs.Clear();

                var taken = choose(russian);
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // The contact rows are gone from the database even though the edit was cancelled
                // afterwards.
                Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM kraty.kro_os_kontakt WHERE id_kro_zlec = :o", "o", offer));
                var refused = choose(blocked);

                // Both ids are the Russian client's kontr_perso id, the version is the RUS row's
                // id, and sj_swiad_poch reads True.
                Assert.Equal(russian + " " + russian + " " + russianVersion + " True", taken);
                Assert.Contains("Kontrahent \nDłużnik\n jest zablokowany do księgowania", string.Join(" | ", EdenHost.Dialogs));
                // A leading space means id_kontr_perso was left empty after the blocked client was
                // refused.
                Assert.StartsWith(" ", refused);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_os_kontakt WHERE id_kro_zlec = :o; DELETE FROM kraty.kro_zlec WHERE id = :o; DELETE FROM lang_znacznik WHERE id = :l",
                    "o", offer, "l", russianVersion);
            }
        }

        [Fact]
        public void Prr01IdKontrPersoWithoutACountryVersionTakesTheLatestOrdersInvoiceVersion()
        {
            EdenHost.Connect();
            var client = Convert.ToInt64(EdenHost.Scalar("WITH k AS (INSERT INTO kontr (skrot, kraj, blokada_ksi) VALUES ('Hutex', 'POLSKA', false) RETURNING id) " +
                "INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id"));
            // The client's two earlier orders carry versions 701 and 702. Because 702 belongs to
            // the order with the later data_zlec, the expected "702" shows that the latest order
            // wins.
            EdenHost.Execute("INSERT INTO kraty.kro_zlec (status, zlepr, id_kontr_perso, data_zlec, wersja_faktury) VALUES (0, 'K', :k, '2024-01-10', 701), (0, 'K', :k, '2025-06-20', 702)", "k", client);
            // The offer being edited has no client yet.
            var offer = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kraty.kro_zlec (status, zlepr) VALUES (0, 'K') RETURNING id"));
            var panel = M1Shipped.Open("edenprr01kon2", "PRR01");
            try
            {
                var c = panel.ControlPanelController;
                EdenPanels.SelectRow(panel, "id", offer);
                var version = EdenPanels.WithAnswers(() =>
                {
                    c.BeginEdit();
                    c.RunAlgorCv(1, "id_kontr_perso");
                    c.SetCellValue("id_kontr_perso", client);
                    c.RunAlgorCv(3, "id_kontr_perso");
                    var v = c.GetCellValue("wersja_faktury") + "";
                    c.CancelEdit();
                    return v;
                }, "OK");

                Assert.Equal("702", version);
            }
            finally
            {
                panel.MyForm.Dispose();
                // Deletes both the offer and the client's earlier orders, matched by
                // id_kontr_perso.
                EdenHost.Execute("DELETE FROM kraty.kro_zlec WHERE id = :o OR id_kontr_perso = :k", "o", offer, "k", client);
            }
        }
    }
}
