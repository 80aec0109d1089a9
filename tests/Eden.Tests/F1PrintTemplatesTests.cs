/*
 * Checks two print-related commands on the F1 panels against a live database, looking at their
 * effects in the largeobject table and in PostgreSQL's large-object metadata. The first test
 * writes two template files to a temporary directory, registers one print description with one
 * path and another with two paths joined by '|', runs F1KS15A on each and then F1KS15C. The second
 * test seeds a first copy (kopia 0) for a note and a demand, then runs each panel's copy command.
 * In its finally block, each test unlinks its large objects, deletes the rows that point at them
 * and removes the temporary directory, so cleanup runs even when an assertion fails.
 */
using System;
using System.IO;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 on MMF1's dictionaries: the print descriptions KS15, their template files stored by BKS15A in the large-object table, and BKS15C; the copies of an interest note's letter (BFP13Z on FR04) and of a demand's (BFR05D5 on FR05) (Finanse).</summary>
    [Collection("Eden")]
    public class F1PrintTemplatesTests
    {
        [Fact]
        public void Bks15aStoresADescriptionsTemplateFilesAndBks15cSaysItsName()
        {
            F1AlgorTests.LogIn();
            var directory = F1LedgerImportsAndLettersTests.TempDirectory();
            var one = Path.Combine(directory, "nota.rtf");
            var two = Path.Combine(directory, "wezwanie.rtf");
            // Only the file names are checked below, so each template needs just a minimal RTF
            // body to store.
            File.WriteAllText(one, "{\\rtf1 nota}");
            File.WriteAllText(two, "{\\rtf1 wezwanie}");
            // RETURNING id gives the description's id, which is used to select its row on the
            // panel and appears as id_table in the expected result.
            var single = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_opisy_druk (rodz, wersja, path_wzor) VALUES ('N', 'v7', :p) RETURNING id", "p", one));
            // This description's path_wzor joins two paths with '|'; the assertion below expects
            // one stored object for each of those paths.
            var pair = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_opisy_druk (rodz, wersja, path_wzor) VALUES ('W', 'v7', :p) RETURNING id", "p", one + "|" + two));
            try
            {
                var panel = F1AlgorTests.OpenPanel("MMF1KS15", "KS15");
                EdenPanels.SelectRow(panel, "id", single);
                // The single-file description is answered with one OK and the two-file one with
                // two, giving the three saved messages asserted below.
                EdenPanels.Click(panel, "F1KS15A", "OK");
                EdenPanels.SelectRow(panel, "id", pair);
                EdenPanels.Click(panel, "F1KS15A", "OK", "OK");
                // Each message containing 'Zapisane' is reduced to that word before joining, so
                // the check does not depend on the rest of the message text.
                Assert.Equal("Zapisane|Zapisane|Zapisane", string.Join("|", EdenHost.Dialogs.ConvertAll(d => d.Contains("Zapisane") ? "Zapisane" : d)));
                // One file under the description's id; several under the kind and version, numbered.
                Assert.Equal(single + " Nv7 nota.rtf|-1 Wv71 nota.rtf|-1 Wv72 wezwanie.rtf", EdenHost.Scalar(
                    "SELECT string_agg(id_table || ' ' || opis || ' ' || filename, '|' ORDER BY id) FROM largeobject WHERE name_table = 'ks_opisy_druk' AND opis IN ('Nv7', 'Wv71', 'Wv72')"));
                // The join with pg_largeobject_metadata counts only rows whose oid points at an
                // existing large object, so a row without stored content would not count.
                Assert.Equal(3L, EdenHost.Scalar("SELECT count(*) FROM largeobject l JOIN pg_largeobject_metadata m ON m.oid = l.oid WHERE l.opis IN ('Nv7', 'Wv71', 'Wv72')"));

                // The messages are cleared so that the F1KS15C check sees only its own.
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "F1KS15C", "OK");
                // Exactly one message is allowed, and it must contain 'Funkcja 3'; the joined
                // dialogs serve as the failure text.
                Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Funkcja 3"), string.Join(" | ", EdenHost.Dialogs));
                panel.MyForm.Dispose();
            }
            finally
            {
                // Large objects are unlinked by oid before their rows are deleted; deleting the
                // rows first would lose the oids and leave the objects behind in the database.
                EdenHost.Execute("SELECT lo_unlink(oid) FROM largeobject WHERE opis IN ('Nv7', 'Wv71', 'Wv72')");
                EdenHost.Execute("DELETE FROM largeobject WHERE opis IN ('Nv7', 'Wv71', 'Wv72')");
                Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void Bfp13zAndBfr05d5StoreTheLettersFileAsItsNextCopy()
        {
            F1AlgorTests.LogIn();
            var directory = F1LedgerImportsAndLettersTests.TempDirectory();
            var file = Path.Combine(directory, "pismo.docx");
            File.WriteAllText(file, "pismo");
            // These letters have only a number; their ids key the seeded copies and the rows the
            // copy commands act on.
            var note = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_notaods (numer) VALUES ('NO/KOPIA/1') RETURNING id"));
            var demand = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_wezwanie (numer) VALUES ('WZ/KOPIA/1') RETURNING id"));
            // Each letter's first copy, as printing it stored it.
            foreach (var (table, id, panel) in new[] { ("ks_notaods", note, "FR04"), ("ks_wezwanie", demand, "FR05") })
            {
                // Each letter gets a first copy (kopia 0) backed by a one-byte large object from
                // lo_from_bytea. Its pathname points at the file written above, which the copy
                // command is expected to read again.
                EdenHost.Execute("INSERT INTO largeobject (panel_name, name_table, id_table, pathname, filename, kopia, oid) VALUES (:p, :t, :i, :f, 'pismo.docx', 0, lo_from_bytea(0, 'x'))",
                    "p", panel, "t", table, "i", id, "f", file);
            }
            try
            {
                // Each tuple pairs the menu that opens the panel, the panel name, the copy command
                // and the id of the letter it acts on.
                foreach (var (menu, panelName, item, id) in new[] { ("MMF1FR04", "FR04", "F1FR04KOPIAZ", note), ("MMF1FR05", "FR05", "F1FR05KOPIAZ", demand) })
                {
                    var panel = F1AlgorTests.OpenPanel(menu, panelName);
                    EdenPanels.SelectRow(panel, "id", id);
                    EdenPanels.Click(panel, item, "OK");
                    // Each click must produce exactly one message, and it must contain
                    // 'Zapisane.'.
                    Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Zapisane."), string.Join(" | ", EdenHost.Dialogs));
                    panel.MyForm.Dispose();
                }
                // A second copy of each, its file read anew into a large object of its own, its number and date on the letter.
                Assert.Equal("1 true|1 true", EdenHost.Scalar("SELECT (SELECT nr_kopii || ' ' || (data_druk = current_date) FROM ks_notaods WHERE id = :n) || '|' || " +
                    "(SELECT nr_kopii || ' ' || (data_druk = current_date) FROM ks_wezwanie WHERE id = :w)", "n", note, "w", demand));
                // Only kopia 1 rows that still have a large object behind them are counted, so
                // each letter must have gained an object of its own and not just a row.
                Assert.Equal("ks_notaods 1 FR04|ks_wezwanie 1 FR05", EdenHost.Scalar("SELECT string_agg(l.name_table || ' ' || l.kopia || ' ' || l.panel_name, '|' ORDER BY l.name_table) " +
                    "FROM largeobject l JOIN pg_largeobject_metadata m ON m.oid = l.oid WHERE l.kopia = 1 AND (l.name_table, l.id_table) IN (('ks_notaods', :n), ('ks_wezwanie', :w))", "n", note, "w", demand));
            }
            finally
            {
                // As in the first test, the oids are unlinked before the rows holding them are
                // deleted.
                EdenHost.Execute("SELECT lo_unlink(oid) FROM largeobject WHERE (name_table, id_table) IN (('ks_notaods', :n), ('ks_wezwanie', :w))", "n", note, "w", demand);
                EdenHost.Execute("DELETE FROM largeobject WHERE (name_table, id_table) IN (('ks_notaods', :n), ('ks_wezwanie', :w))", "n", note, "w", demand);
                Directory.Delete(directory, true);
            }
        }
    }
}
