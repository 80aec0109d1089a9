using System;
using System.IO;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 on MMF1's dictionaries: the print descriptions KS15, their template files stored by BKS15A in the large-object table, and BKS15C (Finanse).</summary>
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
            File.WriteAllText(one, "{\\rtf1 nota}");
            File.WriteAllText(two, "{\\rtf1 wezwanie}");
            var single = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_opisy_druk (rodz, wersja, path_wzor) VALUES ('N', 'v7', :p) RETURNING id", "p", one));
            var pair = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_opisy_druk (rodz, wersja, path_wzor) VALUES ('W', 'v7', :p) RETURNING id", "p", one + "|" + two));
            try
            {
                var panel = F1AlgorTests.OpenPanel("MMF1KS15", "KS15");
                EdenPanels.SelectRow(panel, "id", single);
                EdenPanels.Click(panel, "F1KS15A", "OK");
                EdenPanels.SelectRow(panel, "id", pair);
                EdenPanels.Click(panel, "F1KS15A", "OK", "OK");
                Assert.Equal("Zapisane|Zapisane|Zapisane", string.Join("|", EdenHost.Dialogs.ConvertAll(d => d.Contains("Zapisane") ? "Zapisane" : d)));
                // One file under the description's id; several under the kind and version, numbered.
                Assert.Equal(single + " Nv7 nota.rtf|-1 Wv71 nota.rtf|-1 Wv72 wezwanie.rtf", EdenHost.Scalar(
                    "SELECT string_agg(id_table || ' ' || opis || ' ' || filename, '|' ORDER BY id) FROM largeobject WHERE name_table = 'ks_opisy_druk' AND opis IN ('Nv7', 'Wv71', 'Wv72')"));
                Assert.Equal(3L, EdenHost.Scalar("SELECT count(*) FROM largeobject l JOIN pg_largeobject_metadata m ON m.oid = l.oid WHERE l.opis IN ('Nv7', 'Wv71', 'Wv72')"));

                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "F1KS15C", "OK");
                Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Funkcja 3"), string.Join(" | ", EdenHost.Dialogs));
                panel.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("SELECT lo_unlink(oid) FROM largeobject WHERE opis IN ('Nv7', 'Wv71', 'Wv72')");
                EdenHost.Execute("DELETE FROM largeobject WHERE opis IN ('Nv7', 'Wv71', 'Wv72')");
                Directory.Delete(directory, true);
            }
        }
    }
}
