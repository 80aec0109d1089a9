/*
 * Drives the transport panels PKPREJ2, PKPREJ2ZAD, PKPREJ3, PKPREJ4, PKPS09 and PKPOPERATOR
 * against rows each test inserts for itself, then checks two things: the dialog texts the host
 * collects and the values that reach the database. Each test connects, seeds its rows with Id or
 * Execute, opens the panel through M1Shipped.Open and clears EdenHost.Dialogs just before the step
 * under test. It then either runs one field routine through Edit and compares the fields read back
 * from the panel, or begins an edit, sets cells and writes them with Save. Tests that create a
 * vehicle finish by removing it and the rows that point at it through DropVehicle. Every test
 * disposes the forms it opened.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The transport panels' own rules (PKPREJ2, PKPREJ2ZAD, PKPREJ3, PKPREJ4, PKPS09 with av_algor on) and their field rules, run by the host at the panels' events.</summary>
    [Collection("Eden")]
    public class M1TransportRulesTests
    {
        /// <summary>
        /// Joins all collected dialog texts with " | ", so a failed assertion shows every message
        /// in one string.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends RETURNING id to a single INSERT and converts the returned scalar to long, so sql
        /// must not carry its own RETURNING clause. The values come as name, value pairs matched to
        /// the :name placeholders.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Begins editing the panel's row, sets the values, runs the column's routine n and returns the fields read (the edit cancelled).</summary>
        private static string Edit(MyControlPanel panel, object id, int routine, string column, object[] values, params string[] read) =>
            EdenPanels.EditRow(panel, id, column, false, routine, values, read);

        /// <summary>Deletes the test's vehicle and what refers to it (the machines' reports list every vehicle).</summary>
        private static void DropVehicle(long vehicle) => EdenHost.Execute("DELETE FROM zallelor_karty_drogowe WHERE id_zallelor_slurz = :v; DELETE FROM zallelor_cennik WHERE id_zallelor_slurz = :v; " +
            "DELETE FROM zallelor_raporty_dzienne WHERE id_zallelor_slurz = :v; DELETE FROM zallelor_wagony WHERE id_zallelor_slurz = :v; DELETE FROM zallelor_slurz WHERE id = :v", "v", vehicle);

        /// <summary>
        /// Parses values read from the panel, such as "15.00", with the invariant culture, so the
        /// dot is the decimal separator whatever the machine's culture.
        /// </summary>
        private static decimal Dec(string text) => decimal.Parse(text, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Writes the row being edited through the panel's standard save button and answers its
        /// dialogs with "OK". The panel's form is made the active window and its grid focused
        /// first, and the active window is cleared again afterwards.
        /// </summary>
        private static void Save(MyControlPanel panel)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        /// <summary>
        /// Card 41 runs 08:00–12:00 and card 42 runs 10:00–14:00 for the same vehicle and day, so
        /// their hours overlap from 10:00 to 12:00. The first save must be refused, and the second
        /// only warned of the overlap.
        /// </summary>
        [Fact]
        public void Pkprej2SaveRefusesAnEndReadingBelowTheStartAndWarnsOfHoursOverlappingAnotherCard()
        {
            EdenHost.Connect();
            var vehicle = Id("INSERT INTO zallelor_slurz DEFAULT VALUES");
            EdenHost.Execute("INSERT INTO zallelor_karty_drogowe (id_zallelor_slurz, numer, data, godz_od, godz_do) VALUES (:v, 41, '2026-11-02', '08:00', '12:00')", "v", vehicle);
            var card = Id("INSERT INTO zallelor_karty_drogowe (id_zallelor_slurz, numer, data, godz_od, godz_do, stan_licznika_przed, stan_licznika_po, przebieg_ogolem) " +
                "VALUES (:v, 42, '2026-11-02', '10:00', '14:00', 100, 150, 50)", "v", vehicle);
            var panel = M1Shipped.Open("edenpkp2save", "PKPREJ2", "Wav#2026M1");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", card);
            EdenHost.Dialogs.Clear();
            // BeginEdit runs inside WithAnswers so that any dialog it raises gets answered.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            // An end reading of 90 is below the start of 100, and the mileage is -10. Each must
            // raise its own refusal in the same save.
            controller.SetCellValue("stan_licznika_po", 90m);
            controller.SetCellValue("przebieg_ogolem", -10m);

            Save(panel);
            var refused = Dialogs;
            Assert.Contains("Przebieg ogółem mniejszy od zera", refused);
            Assert.Contains("Stan licznika po mniejszy od stanu licznika przed", refused);
            // The refused save leaves the stored end reading at 150. It is read through ::text,
            // hence the two decimals.
            Assert.Equal("150.00", EdenHost.Scalar("SELECT stan_licznika_po::text FROM zallelor_karty_drogowe WHERE id = :c", "c", card));

            // An end reading of 160 against 100 gives a valid mileage of 60. This save is only
            // warned of the overlap with card 41, and it stores 160.00.
            controller.SetCellValue("stan_licznika_po", 160m);
            controller.SetCellValue("przebieg_ogolem", 60m);
            EdenHost.Dialogs.Clear();
            Save(panel);

            Assert.Contains("Godziny pracy pokrywają się z kartą nr 41", Dialogs);
            Assert.Equal("160.00", EdenHost.Scalar("SELECT stan_licznika_po::text FROM zallelor_karty_drogowe WHERE id = :c", "c", card));
            panel.MyForm.Dispose();
            DropVehicle(vehicle);
        }

        /// <summary>
        /// The card starts with its own km rate of 3 and a fuel start of 60; its other rates are
        /// empty.
        /// </summary>
        [Fact]
        public void Pkprej2FieldsCountTheHoursPastMidnightTheFuelUsedAndTakeTheVehiclesRates()
        {
            EdenHost.Connect();
            var vehicle = Id("INSERT INTO zallelor_slurz (cena_czas, cena_km, cena_postoj, cena_dojazd) VALUES (80, 2.5, 30, 40)");
            var card = Id("INSERT INTO zallelor_karty_drogowe (data, stawka_km, paliwo_og_poczatek) VALUES ('2026-11-02', 3, 60)");
            var panel = M1Shipped.Open("edenpkp2fld", "PKPREJ2", "Wav#2026M1");
            EdenHost.Dialogs.Clear();

            // 22:00 to 06:00 crosses midnight: 2 hours before it plus 6 after give 08:00, both for
            // the hours and for the total work hours.
            var hours = Edit(panel, card, 3, "godz_do", new object[] { "godz_od", new TimeSpan(22, 0, 0), "godz_do", new TimeSpan(6, 0, 0) }, "godz_ilosc", "godz_pracy_ogolem");
            // Fuel used is start minus end: 60 − 45 = 15.
            var fuel = Edit(panel, card, 3, "paliwo_og_koniec", new object[] { "paliwo_og_koniec", 45m }, "paliwo_og_ilosc");
            // The rates the card has stay; the empty ones come from the vehicle.
            var rates = Edit(panel, card, 3, "id_zallelor_slurz", new object[] { "id_zallelor_slurz", vehicle }, "stawka_godz", "stawka_km", "stawka_postoj", "stawka_dojazd");

            // None of the three routines may raise a dialog. The Dialogs string is the assertion's
            // message if one does.
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal("08:00:00 08:00:00", hours);
            Assert.Equal(15m, Dec(fuel));
            // The hour, stop and access rates are the vehicle's 80, 30 and 40. The km rate stays
            // at the card's 3, not the vehicle's 2.5.
            Assert.Equal("80.00 3.00 30.00 40.00", rates);
            panel.MyForm.Dispose();
            DropVehicle(vehicle);
        }

        [Fact]
        public void Pkprej2FieldsRefuseAnOutsideOperatorBesideTheOwnAndWarnOfAnAddOnsUnmetCondition()
        {
            EdenHost.Connect();
            // The add-on's condition godz_od >= '20:00' fails for the card's 08:00 start, so
            // choosing the add-on warns with its wh_opis text.
            var addOn = Id("INSERT INTO zallelor_sl_dodatki (nazwa, wh, wh_opis) VALUES ('Nocny', 'godz_od >= ''20:00''', 'Dodatek nocny tylko od 20:00')");
            var driver = Id("INSERT INTO ka_perso DEFAULT VALUES");
            // The card already names its own driver, which is why choosing outside contact 5 is
            // expected to be refused.
            var card = Id("INSERT INTO zallelor_karty_drogowe (data, godz_od, id_ka_perso) VALUES ('2026-11-02', '08:00', :d)", "d", driver);
            var panel = M1Shipped.Open("edenpkp2ref", "PKPREJ2", "Wav#2026M1");
            EdenHost.Dialogs.Clear();

            Edit(panel, card, 3, "id_zallelor_sl_dodatki1", new object[] { "id_zallelor_sl_dodatki1", addOn });
            // Dialogs is read and then cleared between the two edits, so each message is checked
            // against its own step.
            var addOnWarning = Dialogs;
            EdenHost.Dialogs.Clear();
            Edit(panel, card, 2, "id_kontr_os_kontakt", new object[] { "id_kontr_os_kontakt", 5L });

            Assert.Contains("Dodatek nocny tylko od 20:00", addOnWarning);
            Assert.Contains("Nie można dodać operatora obcego", Dialogs);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pkprej2zadRefusesToChangeOrDeleteAnInvoicedTaskAndCountsTheDistanceOfAnother()
        {
            EdenHost.Connect();
            // One task points at an invoice; the other is open, with an exit reading of 1200.
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (411)");
            var invoiced = Id("INSERT INTO zallelor_karty_zadania (id_mg_sprzedaz) VALUES (:i)", "i", invoice);
            var open = Id("INSERT INTO zallelor_karty_zadania (stan_licznika_wyjazd) VALUES (1200)");
            var panel = M1Shipped.Open("edenpkpzadr", "PKPREJ2ZAD", "Wav#2026M1");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", invoiced);
            EdenHost.Dialogs.Clear();

            // BeginEdit on the invoiced task is answered "OK" and must leave the controller out of
            // edit mode.
            var editing = EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }, "OK");
            // The delete is confirmed with "Yes" and its refusal acknowledged with "OK". The count
            // check below proves the row survives.
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
            var refused = Dialogs;
            EdenHost.Dialogs.Clear();
            // A return reading of 1285 minus the exit of 1200 gives a distance of 85.
            var distance = Edit(panel, open, 3, "stan_licznika_powrot", new object[] { "stan_licznika_powrot", 1285d }, "przebieg_ogolem");

            Assert.False(editing);
            Assert.Contains("Po wystawieniu faktury sprzedaży nie można poprawiać!", refused);
            Assert.Contains("Po wystawieniu faktury sprzedaży nie można kasować!", refused);
            Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM zallelor_karty_zadania WHERE id = :t", "t", invoiced));
            Assert.Equal(85m, Dec(distance));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pkprej3DayKindFillsTheZeroPricesFromThePriceListAndTheContractorGivesItsKind()
        {
            EdenHost.Connect();
            var vehicle = Id("INSERT INTO zallelor_slurz DEFAULT VALUES");
            // The contractor's own row and its kind's row of Saturdays and holidays.
            EdenHost.Execute("INSERT INTO zallelor_cennik (id_zallelor_slurz, id_kontr_perso, rodzaj_kontr, rodzaj_dnia, data_od, cena_efekt, cena_przejazd) VALUES " +
                "(:v, 901, 'ZEW', 'S/N', '2026-01-01', 140, 25), (:v, NULL, 'ZEW', 'S/N', '2026-01-01', 150, 20), (:v, 901, 'ZEW', 'DZP', '2026-01-01', 100, 10)", "v", vehicle);
            // The report's effect and drive prices are 0, waiting to be filled; its stop price of
            // 35 is already set.
            var report = Id("INSERT INTO zallelor_raporty_dzienne (id_zallelor_slurz, id_kontr_perso, rodzaj_kontr, rodzaj_dnia, cena_efekt, cena_przejazd, cena_postoj) " +
                "VALUES (:v, 901, 'ZEW', 'S/N', 0, 0, 35)", "v", vehicle);
            var panel = M1Shipped.Open("edenpkprej3r", "PKPREJ3", "Wav#2026M1");
            EdenHost.Dialogs.Clear();

            // rodzaj_kontr is blanked before the contractor's routine runs, so the ZEW read back
            // comes from the routine.
            var kind = Edit(panel, report, 3, "id_kontr_perso", new object[] { "rodzaj_kontr", "" }, "rodzaj_kontr");
            // The contractor's own Saturday row; a price already set stays, one the row lacks is 0.
            var prices = Edit(panel, report, 3, "rodzaj_dnia", new object[0], "cena_efekt", "cena_przejazd", "cena_postoj", "cena_konwoj");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal("ZEW", kind);
            // Three price-list rows compete. The contractor's own S/N row (140, 25) wins over its
            // kind's S/N row (150, 20) and over its own DZP row (100, 10).
            Assert.Equal("140.00 25.00 35.00 0", prices);
            panel.MyForm.Dispose();
            DropVehicle(vehicle);
        }

        [Fact]
        public void Pkprej4RefusesToChangeAnInvoicedReportAndPricesTheWagonsDayLessTheDiscount()
        {
            EdenHost.Connect();
            var vehicle = Id("INSERT INTO zallelor_slurz DEFAULT VALUES");
            // Two PKP price-list rows start in 2025 (210) and 2026 (250); the expected day price
            // is the later row's 250.
            EdenHost.Execute("INSERT INTO zallelor_cennik (id_zallelor_slurz, rodzaj_kontr, data_od, cena_jedn) VALUES (:v, 'PKP', '2025-01-01', 210), (:v, 'PKP', '2026-01-01', 250)", "v", vehicle);
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (412)");
            var invoiced = Id("INSERT INTO zallelor_wagony (id_mg_sprzedaz) VALUES (:i)", "i", invoice);
            // The open wagons row has a zero day price and a quantity of 3.
            var wagons = Id("INSERT INTO zallelor_wagony (id_zallelor_slurz, rodzaj_kontr, cena_dzien, ilosc) VALUES (:v, 'PKP', 0, 3)", "v", vehicle);
            var panel = M1Shipped.Open("edenpkprej4r", "PKPREJ4", "Wav#2026M1");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", invoiced);
            EdenHost.Dialogs.Clear();

            // Beginning an edit of the invoiced wagons row is answered "OK", and the row must stay
            // out of edit mode.
            var editing = EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }, "OK");
            var refused = Dialogs;
            EdenHost.Dialogs.Clear();
            // The day price's routine 1 (entering the field) takes the price list's price; a discount then lowers it.
            var price = Edit(panel, wagons, 1, "cena_dzien", new object[0], "cena_dzien");
            // A 10 percent discount on a day price of 250 gives 250 − 25 = 225.
            var discounted = Edit(panel, wagons, 3, "ilosc", new object[] { "cena_dzien", 250m, "pr_rabatu", 10m }, "cena_dzien_rabat");

            Assert.False(editing);
            Assert.Contains("Do raportu została wystawiona faktura, nie można poprawiać!", refused);
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal("250.00", price);
            Assert.Equal(225m, Dec(discounted));
            panel.MyForm.Dispose();
            DropVehicle(vehicle);
        }

        [Fact]
        public void Pkps09SaveRefusesToReplaceAnAddOnThatARoadCardUsed()
        {
            EdenHost.Connect();
            var used = Id("INSERT INTO zallelor_sl_dodatki (nazwa) VALUES ('Hak')");
            var other = Id("INSERT INTO zallelor_sl_dodatki (nazwa) VALUES ('Pług')");
            // The vehicle's first add-on is 'Hak', and one of its road cards uses the same add-on
            // as its add-on 2.
            var vehicle = Id("INSERT INTO zallelor_slurz (nr_rejestracyjny, id_zallelor_sl_dodatki1) VALUES ('SK 4711', :d)", "d", used);
            EdenHost.Execute("INSERT INTO zallelor_karty_drogowe (id_zallelor_slurz, id_zallelor_sl_dodatki2) VALUES (:v, :d)", "v", vehicle, "d", used);
            var panel = M1Shipped.Open("edenpkps09r", "PKPS09", "Wav#2026M1");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", vehicle);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            controller.SetCellValue("id_zallelor_sl_dodatki1", other);

            // The save must be refused, so the stored add-on id stays 'Hak''s.
            Save(panel);

            Assert.Contains("Dodatek został już użyty w raportach", Dialogs);
            Assert.Equal(used, Convert.ToInt64(EdenHost.Scalar("SELECT id_zallelor_sl_dodatki1 FROM zallelor_slurz WHERE id = :v", "v", vehicle)));
            panel.MyForm.Dispose();
            DropVehicle(vehicle);
        }

        [Fact]
        public void PkpoperatorCountsAShiftPastMidnightAndWarnsAtSaveOfMoreOvertimeOrHazardousHoursThanWorked()
        {
            EdenHost.Connect();
            // The stored shift runs 06:00–14:00, a total of 08:00.
            var shift = Id("INSERT INTO zallelor_operator (data, godz_od, godz_do, godz_ilosc) VALUES ('2026-11-02', '06:00', '14:00', '08:00')");
            var panel = M1Shipped.Open("edenpkpoper", "PKPOPERATOR", "Wav#2026M1");
            var controller = panel.ControlPanelController;
            EdenHost.Dialogs.Clear();

            // 22:00 to 05:30 crosses midnight: 2 hours plus 5.5 hours give 07:30.
            var night = Edit(panel, shift, 3, "godz_od", new object[] { "godz_od", new TimeSpan(22, 0, 0), "godz_do", new TimeSpan(5, 30, 0) }, "godz_ilosc");
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // The row is selected again and a fresh edit is begun for the overtime fields that
            // Save will write.
            EdenPanels.SelectRow(panel, "id", shift);
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            controller.SetCellValue("godz_nad_ilosc", new TimeSpan(6, 0, 0));
            controller.SetCellValue("godz_nad_50", new TimeSpan(3, 0, 0));
            Save(panel);

            Assert.Equal("07:30:00", night);
            // With godz_nad_ilosc 06:00 and godz_nad_50 03:00, only the overtime warning may
            // appear. The warning does not stop the save, as the stored 06:00:00 shows.
            Assert.True(Dialogs.Contains("Suma godzin nadliczbowych") && !Dialogs.Contains("Suma godzin szkodliwych"), Dialogs);
            Assert.Equal("06:00:00", EdenHost.Scalar("SELECT godz_nad_ilosc::text FROM zallelor_operator WHERE id = :s", "s", shift));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pkprej2AndPkprej4DatesOutsideTheModulesWorkingMonthAreWarnedOf()
        {
            EdenHost.Connect();
            // Both rows start at today's date; the edits then move it.
            var card = Id("INSERT INTO zallelor_karty_drogowe (data) VALUES (current_date)");
            var wagons = Id("INSERT INTO zallelor_wagony (d_od) VALUES (current_date)");
            var cards = M1Shipped.Open("edenpkpdata", "PKPREJ2", "Wav#2026M1");
            EdenHost.Dialogs.Clear();

            // The module's working month as the login's session holds it.
            var working = new DateTime(Convert.ToInt32(cards.MyForm.ReadView(":rokKal")), Convert.ToInt32(cards.MyForm.ReadView(":mcKal")), 15);
            // Day 15 of the working month lies inside that month, so this edit must leave Dialogs
            // empty.
            Edit(cards, card, 3, "data", new object[] { "data", working });
            var inMonth = Dialogs;
            // January 2001 is outside the working month, so the card's date routine warns.
            Edit(cards, card, 3, "data", new object[] { "data", new DateTime(2001, 1, 15) });
            var cardWarned = Dialogs;
            cards.MyForm.Dispose();
            var wagonsTab = M1Shipped.Open("edenpkpdata4", "PKPREJ4", "Wav#2026M1");
            EdenHost.Dialogs.Clear();
            // PKPREJ4 checks its d_od date against the same month and raises the same text.
            Edit(wagonsTab, wagons, 3, "d_od", new object[] { "d_od", new DateTime(2001, 1, 15) });

            Assert.Equal("", inMonth);
            Assert.Contains("Data raportu jest niezgodna z miesiącem obliczeniowym!", cardWarned);
            Assert.Contains("Data raportu jest niezgodna z miesiącem obliczeniowym!", Dialogs);
            wagonsTab.MyForm.Dispose();
        }
    }
}
