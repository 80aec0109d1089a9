using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 012's location changes (WPMMPLUS through wyp.pmplus) and the document rules of WR01DOK, run on the shipped documents panel WR01DOK of the W1 module form.</summary>
    [Collection("Eden")]
    public class W1LocationTests
    {
        private static long Id(string sql, params object[] nameValuePairs)
        {
            return Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));
        }

        private static string Rows(string sql, params object[] nameValuePairs)
        {
            return Convert.ToString(EdenHost.Scalar("SELECT string_agg(r, ' ' ORDER BY id) FROM (" + sql + ") q", nameValuePairs));
        }

        /// <summary>The MM+ document type (opera 5) that wyp.pmplus takes: the first one, made if none is there.</summary>
        private static long MmPlusType()
        {
            return Convert.ToInt64(EdenHost.Scalar("SELECT id FROM wp_typ_dokumentu WHERE opera = '5' LIMIT 1") ?? Id("INSERT INTO wp_typ_dokumentu (symbol, opera) VALUES ('MM+', '5')"));
        }

        [Fact]
        public void WpmmplusWritesTheTransferInOfTheChosenTransferOutAtItsTargetPersonAndPlace()
        {
            EdenHost.Connect();
            var jk = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('JK', 'Jan Kowalski')");
            var an = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('AN', 'Anna Nowak')");
            var p1 = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('P1', 'Pokój 1')");
            var p2 = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('P2', 'Pokój 2')");
            var mmPlus = MmPlusType();
            var item = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa) VALUES ('INW/70', 'Biurko')");
            // Earlier transfers in of the item: number 3 of 2024, number 9 of 2023.
            EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, opera, numer, numer_dok, rok) VALUES (:e, :t, '5', 1, 3, 2024), (:e, :t, '5', 2, 9, 2023)",
                "e", item, "t", mmPlus);
            var mmMinus = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, numer, numer_dok, rok, mc, rok_kal, mc_kal, ksiegi, data, ilosc, id_wp_osoby, id_wp_miejsca, id_wp_osoby_mm, id_wp_miejsca_mm) " +
                "VALUES (:e, '4', 3, 17, 2024, 5, 2024, 5, 0, :d, 2, :jk, :p1, :an, :p2)", "e", item, "d", new DateTime(2024, 5, 11), "jk", jk, "p1", p1, "an", an, "p2", p2);
            var panel = W1ReportTests.OpenDocuments("edenmmw1", item);
            EdenPanels.SelectRow(panel, "id", mmMinus);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBWR01DOKMMPLUS", "Yes", "OK");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(EdenHost.Dialogs.Count == 2 && dialogs.Contains("Czy dopisać dokument MM+?") && dialogs.Contains("Dokument został utworzony"), dialogs);
            // One MM+ of the item: its next entry number, the number after 2024's last MM+, the target
            // person and place, the MM-'s date, quantity and month.
            Assert.Equal("4;4;t;t;2024-05-11;2;2024;5;2024;5;0", Rows("SELECT id, concat_ws(';', numer, numer_dok, id_wp_osoby = :an, id_wp_miejsca = :p2, data, ilosc, rok, mc, rok_kal, mc_kal, ksiegi) r " +
                "FROM wp_dokumenty WHERE id > :mm AND id_wp_ewidencja = :e AND id_wp_typ_dokumentu = :t AND opera = '5'", "an", an, "p2", p2, "mm", mmMinus, "e", item, "t", mmPlus));
            Assert.Equal(4L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM wp_dokumenty WHERE id_wp_ewidencja = :e", "e", item)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void WpmmplusRegistersTheNewInventoryNumberAsANewItemCarryingTheTransferIn()
        {
            EdenHost.Connect();
            var an = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('AN2', 'Anna Nowak')");
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('R9', 'Rejestr oddziału')");
            MmPlusType();
            var item = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa, cena, okres_uzytk) VALUES ('INW/71', 'Szafa', 450, 24)");
            var mmMinus = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, numer, numer_dok, rok, mc, data, ilosc, id_wp_osoby_mm, id_wp_rejestry_nowy, nr_inw_nowy) " +
                "VALUES (:e, '4', 1, 23, 2026, 6, :d, 1, :an, :r, 'R9/1')", "e", item, "d", new DateTime(2026, 6, 2), "an", an, "r", rej);
            var panel = W1ReportTests.OpenDocuments("edenmmw2", item);
            EdenPanels.SelectRow(panel, "id", mmMinus);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBWR01DOKMMPLUS", "Yes", "OK");

            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("Dokument został utworzony"), string.Join(" | ", EdenHost.Dialogs));
            // The new item takes the old one's name, price and service life, the MM-'s quantity and date;
            // its MM+ keeps the MM-'s number and has the target person, no place.
            Assert.Equal("R9/1;Szafa;450;24;1;2026-06-02;t|2;23;t;t;5", Rows("SELECT e.id, concat_ws(';', e.nr_inw, e.nazwa, e.cena, e.okres_uzytk, e.ilosc, e.data, e.id_wp_rejestry = :r) || '|' || " +
                "concat_ws(';', d.numer, d.numer_dok, d.id_wp_osoby = :an, d.id_wp_miejsca IS NULL, d.opera) r FROM wp_ewidencja e JOIN wp_dokumenty d ON d.id_wp_ewidencja = e.id " +
                "WHERE e.id <> :e AND e.nr_inw = 'R9/1'", "r", rej, "an", an, "e", item));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Wr01dokRefusesToDeleteADocumentOfAnArchivedMonth()
        {
            EdenHost.Connect();
            var item = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa) VALUES ('INW/72', 'Lampa')");
            var archived = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, numer, rok, mc, rok_kal, mc_kal) VALUES (:e, '1', 1, 2026, 5, 2026, 5)", "e", item);
            var open = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, numer, rok, mc, rok_kal, mc_kal) VALUES (:e, '2', 2, 2026, 6, 2026, 6)", "e", item);
            var panel = W1ReportTests.OpenDocuments("edenarchw1", item);
            var told = new System.Collections.Generic.List<string>();
            foreach (var doc in new[] { open, archived })
            {
                EdenPanels.SelectRow(panel, "id", doc);
                EdenHost.Dialogs.Clear();
                // The deletion check (A11), as the panel's delete command runs it.
                var result = W1RegisterStocktakingTests.RunPanelRoutine(panel, 11, "OK");
                told.Add(result + ":" + string.Join(" | ", EdenHost.Dialogs));
            }

            // W1's calendar is open from 2026/06: June's document may go, May's is refused.
            Assert.Equal("True:", told[0]);
            Assert.True(told[1].StartsWith("False:") && told[1].Contains("Rok mc z miesiąca archiwalnego") && EdenHost.Dialogs.Count == 1, told[1]);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Wr01dokDeletingAnAutomaticWriteOffWithdrawsItFromItsDocument()
        {
            EdenHost.Connect();
            var item = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa) VALUES ('INW/73', 'Regał')");
            var receipt = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, numer, rok, mc, rok_kal, mc_kal, b_auto_lu) VALUES (:e, '1', 1, 2026, 6, 2026, 6, true)", "e", item);
            var other = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, numer, rok, mc, rok_kal, mc_kal, b_auto_lu) VALUES (:e, '1', 2, 2026, 6, 2026, 6, true)", "e", item);
            var writeOff = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, numer, rok, mc, rok_kal, mc_kal, id_wp_dokumenty) VALUES (:e, '3', 3, 2026, 6, 2026, 6, :p)", "e", item, "p", receipt);
            var panel = W1ReportTests.OpenDocuments("edenautow1", item);
            EdenPanels.SelectRow(panel, "id", writeOff);
            EdenHost.Dialogs.Clear();

            // The deletion check (A11) of the write-off, as the panel's delete command runs it, withdrawing it (Yes).
            var result = W1RegisterStocktakingTests.RunPanelRoutine(panel, 11, "Yes");

            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Czy chcesz wycofać automatyczną likwidację"), string.Join(" | ", EdenHost.Dialogs));
            Assert.True(result);
            // The written-off receipt is free for a write-off again; the other keeps its mark.
            Assert.Equal("f t", Rows("SELECT id, b_auto_lu::text r FROM wp_dokumenty WHERE id IN (:a, :b)", "a", receipt, "b", other).Replace("false", "f").Replace("true", "t"));
            panel.MyForm.Dispose();
        }
    }
}
