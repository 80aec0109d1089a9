/*
 * Drives four shipped Kadry panels against the connected database to check their column rules:
 * HR11's dismissal date, the agreement dates in its child HR11U1, the defaults and refusal in
 * HR11U2, the postal-code and post-office fills in HR01D2C, and the rates and item value in HR20D.
 * Each test inserts its own rows with EdenHost.Scalar or Execute and opens the shipped parent
 * through P1PanelTests.OpenShipped. It then selects a row and clicks a toolbar item, and the child
 * panel appears in SpecChildPanel. Cell rules run through the controller's RunAlgorCv inside
 * EdenPanels.WithAnswers. Each edit begun is cancelled, not saved, and the parent's form is
 * disposed at the end.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's column rules (IxbeNia) on panels shipped earlier and the panels they need: the
    /// employments HR11, their agreements HR11U1 and engagements HR11U2, a trip's items HR20D, an
    /// employee's addresses HR01D2C.
    /// </summary>
    [Collection("Eden")]
    public class P1ContractEngagementTripItemAddressRulesTests
    {
        [Fact]
        public void Hr11RefusesADismissalBeforeTheStartAndHr11u1ChecksAndFillsTheAgreementsDates()
        {
            EdenHost.Connect();
            // The contract's end, 27 February, lies before its start, 1 March, so HR11's rule on
            // d_end_umowy must refuse it. Check returns the rule's verdict and its message as one
            // string, here starting with False.
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, d_end) VALUES (NULL, DATE '2026-03-01', DATE '2026-02-27') RETURNING id");
            var employments = P1PanelTests.OpenShipped("edenhr11ib", "HR11");
            Assert.Equal("False 'Data zwolnienia' nie może być wcześniejsza od 'Data przyjęcia'", P1FieldRulesSchedulesTests.Check(employments, umowa, "d_end_umowy"));

            // Agreement late breaks two rules: its d_do, 1 February, precedes its d_od, 1 March,
            // and that d_od precedes its d_umowy, 5 March. Agreement open has only d_umowy, 2
            // March, and no start.
            var late = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_umowy, d_umowy, d_od, d_do) VALUES (:u, DATE '2026-03-05', DATE '2026-03-01', DATE '2026-02-01') RETURNING id", "u", umowa);
            var open = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_umowy, d_umowy) VALUES (:u, DATE '2026-03-02') RETURNING id", "u", umowa);
            EdenPanels.SelectRow(employments, "id", umowa);
            // TBHR11UMOWY opens the selected contract's agreements as the child HR11U1. Single
            // fails the test if that panel is missing or present twice.
            EdenPanels.Click(employments, "TBHR11UMOWY");
            var agreements = employments.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11U1");
            Assert.Equal("False 'Data do' nie może być wcześniejsza od 'Data od'", P1FieldRulesSchedulesTests.Check(agreements, late, "d_do"));
            // A start before the agreement's date is only warned of.
            Assert.Equal("True 'Data od' jest wcześniejsza od 'Data umowy'", P1FieldRulesSchedulesTests.Check(agreements, late, "d_od"));

            // The agreement's date fills an empty start.
            EdenPanels.SelectRow(agreements, "id", open);
            var controller = agreements.ControlPanelController;
            // BeginEdit comes first so the rule may write cells. Routine 3 for d_umowy is then run
            // by hand, because nothing here types into the grid, and it should fill d_od with 2
            // March.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.RunAlgorCv(3, "d_umowy"); return true; });
            Assert.Equal(new DateTime(2026, 3, 2), Convert.ToDateTime(controller.GetCellValue("d_od")));
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            employments.MyForm.Dispose();
        }

        [Fact]
        public void Hr11u2ShowsTheEngagementsComponentsTakesThePreviousTermsAndRefusesADismissedEmployee()
        {
            EdenHost.Connect();
            // Removing every component rooted at ka_angaze leaves exactly the two inserted next,
            // so the column captions can come only from them. wynmc goes in with status false and
            // stawg with true.
            EdenHost.Execute("DELETE FROM pl_skladniki WHERE t_root = 'ka_angaze'");
            EdenHost.Execute("INSERT INTO pl_skladniki (kodskl, nazskl, t_root, status) VALUES ('wynmc', 'Wynagrodzenie miesięczne', 'ka_angaze', false), ('stawg', 'Stawka godzinowa', 'ka_angaze', true)");
            EdenHost.Execute("DELETE FROM ka_slownik_poz WHERE id_ka_slownik IN (SELECT id FROM ka_slownik WHERE kods = 'WYM-ETATU')");
            EdenHost.Execute("DELETE FROM ka_slownik WHERE kods = 'WYM-ETATU'");
            // WYM-ETATU is rebuilt with one entry: code 1/2, whose parameter 0,5 is written with a
            // decimal comma and must come back as etatn 0.5.
            EdenHost.Execute("WITH s AS (INSERT INTO ka_slownik (kods) VALUES ('WYM-ETATU') RETURNING id) INSERT INTO ka_slownik_poz (id_ka_slownik, kods, parametr) SELECT id, '1/2', '0,5' FROM s");
            // Contract umowa started 1 February 2026 and has no end. Contract zwolniony ended 31
            // December 2025 and already has one engagement, from March 2025.
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2026-02-01') RETURNING id");
            var zwolniony = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, d_end) VALUES (NULL, DATE '2025-02-01', DATE '2025-12-31') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, etatc, etatn, kategoria, wynmc) VALUES (:u, DATE '2025-03-01', '1/1', 1, 'A', 5000)", "u", zwolniony);
            var employments = P1PanelTests.OpenShipped("edenhr11u2", "HR11");
            // Each call selects the given contract and clicks TBHR11ANGAZE again, returning the
            // HR11U2 child. The test calls it again after inserting rows so the panel is fetched
            // for the current data.
            Func<object, MyControlPanel> engagements = contract =>
            {
                EdenPanels.SelectRow(employments, "id", contract);
                EdenPanels.Click(employments, "TBHR11ANGAZE");
                return employments.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11U2");
            };

            // The first engagement: signed and begun on the contract's start; the working time's code gives its fraction.
            var panel = engagements(umowa);
            var controller = panel.ControlPanelController;
            // The caption is the nazskl that pl_skladniki gives for the component whose kodskl
            // names the column.
            Assert.Equal("Wynagrodzenie miesięczne", panel.Grid.GridBoundColumns["wynmc"].HeaderText);
            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; });
            // With no engagement yet, AddNew dates both the signing and the start to the
            // contract's d_start, 1 February 2026.
            Assert.Equal(new DateTime(2026, 2, 1), Convert.ToDateTime(controller.GetCellValue("d_podpis")));
            Assert.Equal(new DateTime(2026, 2, 1), Convert.ToDateTime(controller.GetCellValue("d_angazu")));
            // Routine 3 for etatc looks 1/2 up in WYM-ETATU and writes its parameter, 0,5, into
            // etatn as 0.5.
            EdenPanels.WithAnswers(() => { controller.SetCellValue("etatc", "1/2"); controller.RunAlgorCv(3, "etatc"); return true; });
            Assert.Equal(0.5m, Convert.ToDecimal(controller.GetCellValue("etatn")));
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });

            // The next one takes the previous row's terms.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_podpis, d_angazu, etatc, etatn, kategoria, wynmc) VALUES (:u, DATE '2026-02-01', DATE '2026-02-01', '1/2', 0.5, 'B', 4200)", "u", umowa);
            panel = engagements(umowa);
            controller = panel.ControlPanelController;
            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; });
            // InvariantCulture prints the decimals with a dot, so etatn reads 0.5 and wynmc
            // 4200.00 on any machine culture.
            Assert.Equal("1/2 0.5 B 4200.00", string.Join(" ", new[] { "etatc", "etatn", "kategoria", "wynmc" }.Select(c => Convert.ToString(controller.GetCellValue(c), System.Globalization.CultureInfo.InvariantCulture))));
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });

            // A dismissed employee's engagement is neither continued nor edited.
            panel = engagements(zwolniony);
            controller = panel.ControlPanelController;
            // Cleared so the assertion below sees only what this AddNew raises.
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; });
            Assert.Contains("Pracownik zwolniony - nie można  kontynuować angażu (sprawdź datę zwolnienia)", string.Join(" | ", EdenHost.Dialogs));
            // The refusal leaves the controller out of edit mode, so no cancel follows.
            Assert.False(controller.IsEdit);
            employments.MyForm.Dispose();
        }

        [Fact]
        public void Hr01d2csPostalCodeFillsTheAddressOrOffersItsTownsAndThePostOfficeFillsAnEmptyTown()
        {
            EdenHost.Connect();
            // Both codes are deleted and reinserted so 25-001 names exactly one town and 26-600
            // exactly two, Radom and Jedlińsk.
            EdenHost.Execute("DELETE FROM kody_pocztowe WHERE kod IN ('25-001', '26-600')");
            EdenHost.Execute("INSERT INTO kody_pocztowe (kod, miejscowosc, powiat, wojewodztwo, gmina) VALUES " +
                "('25-001', 'Kielce', 'kielecki', 'swietokrzyskie', 'Kielce'), ('26-600', 'Radom', 'radomski', 'mazowieckie', 'Radom'), ('26-600', 'Jedlińsk', 'radomski', 'mazowieckie', 'Jedlińsk')");
            // The voivodeship entry is added only when missing. The filled address expects this
            // uppercase spelling, SWIETOKRZYSKIE, not the postal row's lowercase one.
            EdenHost.Execute("INSERT INTO iksys.sl_literalny (kods, opis) SELECT 'WOJEWODZTWO', 'SWIETOKRZYSKIE' WHERE NOT EXISTS (SELECT 1 FROM iksys.sl_literalny WHERE kods = 'WOJEWODZTWO' AND opis = 'SWIETOKRZYSKIE')");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Kulka', 'Ewa', 'P') RETURNING id");
            // The address starts with only a street, so every field the code fills is empty
            // beforehand.
            var address = EdenHost.Scalar("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica) VALUES (:p, '1', '2024-03-01', 'Lipowa') RETURNING id", "p", person);
            var employees = P1PanelTests.OpenShipped("edenhr01ib", "HR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(employees, "id", person); return true; }, "OK");
            EdenPanels.Click(employees, "TBHR01ADRESY");
            var panel = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01D2C");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", address);
            // post and code each set one cell and then run its routine 3 under WithAnswers. filled
            // joins the five derived fields with semicolons, and an empty DBNull field gives empty
            // text.
            Action<string> post = office => EdenPanels.WithAnswers(() => { controller.SetCellValue("poczta", office); controller.RunAlgorCv(3, "poczta"); return true; });
            Action<string> code = value => EdenPanels.WithAnswers(() => { controller.SetCellValue("kod_pocztowy", value); controller.RunAlgorCv(3, "kod_pocztowy"); return true; });
            Func<string> filled = () => string.Join(";", new[] { "miejscowosc", "wojewodztwo", "powiat", "poczta", "gmina" }.Select(c => Convert.ToString(controller.GetCellValue(c))));
            // One edit spans every case below and is cancelled at the end.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });

            // A code of one town fills the address.
            code("25001");
            // The order is town, voivodeship, county, post office, commune, so Kielce's single row
            // puts Kielce in the town, post office and commune.
            Assert.Equal("Kielce;SWIETOKRZYSKIE;kielecki;Kielce;Kielce", filled());
            // The code typed with its dash is found too.
            foreach (var c in new[] { "miejscowosc", "wojewodztwo", "powiat", "poczta", "gmina" }) controller.SetCellValue(c, DBNull.Value);
            // The five fields were emptied just above, so the same result can only come from
            // looking up the dashed form.
            code("25-001");
            Assert.Equal("Kielce;SWIETOKRZYSKIE;kielecki;Kielce;Kielce", filled());
            // A code of two towns offers them to choose from.
            EdenHost.Dialogs.Clear();
            code("26600");
            // Exactly one dialog is expected, headed Kody pocztowe, and any other dialog text
            // becomes the failure message.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].StartsWith("Kody pocztowe"), string.Join(" | ", EdenHost.Dialogs));
            // The code is also kept, quoted and as typed without the dash, in the form's view
            // variable :HR01D2C_kod.
            Assert.Equal("'26600'", Convert.ToString(panel.MyForm.ReadView(":HR01D2C_kod", "")));

            // The post office fills an empty town; a town given stays.
            controller.SetCellValue("miejscowosc", DBNull.Value);
            // The town is emptied first, so post office Kielce is copied into it. Morawica
            // afterwards leaves Kielce in place because the town is no longer empty.
            post("Kielce");
            Assert.Equal("Kielce", controller.GetCellValue("miejscowosc"));
            post("Morawica");
            Assert.Equal("Kielce", controller.GetCellValue("miejscowosc"));
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            employees.MyForm.Dispose();
        }

        [Fact]
        public void Hr20dTakesTheKindsAndCountrysRatesAndComputesTheItemsValue()
        {
            EdenHost.Connect();
            // Fresh currency rows are made on each run, and their ids are built into the expected
            // strings, so the asserts hold whatever ids come back.
            var pln = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('PLN') RETURNING id");
            var eur = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('EUR') RETURNING id");
            // POLSKA and NIEMCY are recreated so each has one row: POLSKA with allowance 45 and
            // lodging 67.50 in PLN, NIEMCY with 49 and 150 in EUR.
            EdenHost.Execute("DELETE FROM delegacje_kraj WHERE nazwa IN ('POLSKA', 'NIEMCY')");
            EdenHost.Execute("INSERT INTO delegacje_kraj (nazwa, dieta_stawka, nocleg_stawka, id_ks_waluta) VALUES ('POLSKA', 45, 67.50, :p)", "p", pln);
            var niemcy = EdenHost.Scalar("INSERT INTO delegacje_kraj (nazwa, dieta_stawka, nocleg_stawka, id_ks_waluta) VALUES ('NIEMCY', 49, 150, :e) RETURNING id", "e", eur);
            // Dieta, with kodalgor 1, is paid at 100% at home and 75% abroad. Nocleg, with
            // kodalgor 2, is paid at 150% and 25%.
            var dieta = EdenHost.Scalar("INSERT INTO delegacje_combo (nazwa, kodalgor, stawka_procent, stawka_procent_zagranica) VALUES ('Dieta', 1, 100, 75) RETURNING id");
            var nocleg = EdenHost.Scalar("INSERT INTO delegacje_combo (nazwa, kodalgor, stawka_procent, stawka_procent_zagranica) VALUES ('Nocleg', 2, 150, 25) RETURNING id");
            var trip = EdenHost.Scalar("INSERT INTO delegacje (rok, numer) VALUES (2026, 31) RETURNING id");
            // The item's quantity, 2, multiplies every value below.
            var item = EdenHost.Scalar("INSERT INTO delegacje_poz (id_delegacje, ilosc) VALUES (:d, 2) RETURNING id", "d", trip);

            var trips = P1PanelTests.OpenShipped("edenhr20ib", "HR20C");
            EdenPanels.SelectRow(trips, "id", trip);
            EdenPanels.Click(trips, "TBHR20CPOZYCJE");
            var panel = trips.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR20D");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", item);
            // Reads the percentage, rate, currency id and value, with InvariantCulture keeping the
            // decimal point.
            Func<string> row = () => string.Join(" ", new[] { "procent", "stawka", "id_ks_waluta", "wartosc" }.Select(c => Convert.ToString(controller.GetCellValue(c), System.Globalization.CultureInfo.InvariantCulture)));
            // Mimics a user's change: the column's routine 1 runs before the value is set and
            // routine 3 after it.
            Action<string, object> change = (column, value) => EdenPanels.WithAnswers(() =>
            {
                controller.RunAlgorCv(1, column);
                controller.SetCellValue(column, value);
                controller.RunAlgorCv(3, column);
                return true;
            });
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });

            // No country: the allowance at home, its percentage at home.
            change("id_delegacje_combo", dieta);
            // With no country chosen, POLSKA's allowance rate 45 and PLN apply at 100%: 2 × 45 ×
            // 100% = 90.00.
            Assert.Equal("100 45.00 " + pln + " 90.00", row());
            // Abroad: the country's rate, currency and the percentage abroad.
            change("id_delegacje_kraj", niemcy);
            // Germany brings its allowance rate 49 in EUR and Dieta's foreign 75%: 2 × 49 × 75% =
            // 73.50.
            Assert.Equal("75 49.00 " + eur + " 73.50", row());
            change("id_delegacje_combo", nocleg);
            // Nocleg abroad takes NIEMCY's lodging rate 150 at its foreign 25%, not its home 150%:
            // 2 × 150 × 25% = 75.00.
            Assert.Equal("25 150.00 " + eur + " 75.00", row());
            // A percentage typed in gives the value anew.
            change("procent", 50);
            // Routine 3 on procent recomputes from the current rate: 2 × 150 × 50% = 150.00.
            Assert.Equal("150.00", Convert.ToString(controller.GetCellValue("wartosc"), System.Globalization.CultureInfo.InvariantCulture));
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            trips.MyForm.Dispose();
        }
    }
}
