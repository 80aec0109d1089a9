/*
 * Checks the envelope printout run from a letter template under an employment. It writes a small
 * RTF template to the temp folder and inserts a person with a registered (kind 2) and a
 * correspondence (kind 3) address. It also adds an envelope dictionary whose single position
 * carries four numbers as its parameter, and a template row pointing at the file. It then opens
 * the employments panel, opens the templates tab, runs the envelope item answering the kind
 * prompt, and compares the text and line entries of the spooled page. The finally block deletes
 * the file and every inserted row, children before the rows they point at.
 */
using System;
using System.IO;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The personnel letter templates HR11W under the employments HR11, and the envelopes KOPERTY from its strip.</summary>
    [Collection("Eden")]
    public class P1LetterTemplatesEnvelopesTests
    {
        [Fact]
        public void KopertyDrawsTheEmployeesCorrespondenceAddressAtTheChosenEnvelopesPlace()
        {
            EdenHost.Connect();
            var file = Path.Combine(Path.GetTempPath(), "koperty_hr11w.rtf");
            File.WriteAllText(file, @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ##HEADER <<FIRMA numer nip>>\par ## stopka\par}");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('K901', 'Kopertowa', 'Ola', 'B') RETURNING id");
            var employment = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-01') RETURNING id", "p", person);
            // The kind 3 address has a town (Zabierzów) that differs from its post office
            // (Kraków); the expected lines show it drawn with the town before the street, and the
            // postal code followed by the post office last.
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, poczta, miejscowosc, ulica, nr_domu, nr_lokalu, kraj) VALUES " +
                "(:p, '2', DATE '2020-01-01', '33100', 'Tarnów', 'Tarnów', 'Krakowska', '5', '', 'Polska'), " +
                "(:p, '3', DATE '2024-05-01', '31-200', 'Kraków', 'Zabierzów', 'Polna', '7', '2', 'Polska')", "p", person);
            var kinds = EdenHost.Scalar("INSERT INTO ka_slownik (kods, opis) VALUES ('KOPERTY', 'Koperty') RETURNING id");
            // The parameter "110,50,220,110" is the place of this envelope kind; the expected text
            // lines start at 110;50 and move down by 6 per line, giving 50, 56 and 62.
            EdenHost.Execute("INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis, parametr, lporz) VALUES (:k, 'KOPERTY', 'C6 kadrowa', '110,50,220,110', 1)", "k", kinds);
            var template = EdenHost.Scalar("INSERT INTO ka_wydruki (nazwa, nazwa_rap, sciezka) VALUES ('Koperta', 'KOPERTY', :f) RETURNING id", "f", file);
            try
            {
                var employments = P1PanelTests.OpenShipped("edenhr11w", "HR11");
                EdenPanels.SelectRow(employments, "id", employment);
                EdenPanels.Click(employments, "TBHR11W");
                var letters = employments.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11W");
                EdenPanels.SelectRow(letters, "id", template);
                EdenHost.Dialogs.Clear();

                // "C6 kadrowa" answers the kind prompt and is the only position of the KOPERTY
                // dictionary, so it is the place used for the drawing.
                var printer = EdenPanels.RunReportItem(letters, "TBHR11WKOPERTY", false, "C6 kadrowa");

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Wybierz rodzaj koperty"), dialogs);
                // Single() makes the test fail unless the envelope produced exactly one spooled
                // page.
                var page = printer.myImage.Spooler.Values.Single();
                // The correspondence address (kind 3) before the registered one, the town before the street where it is not the post office's.
                Assert.Equal(new[]
                {
                    "KOPERTY;STR;Ola Kopertowa;Arial;11;0;0;0;0;110;50;0;",
                    "KOPERTY;STR;Zabierzów Polna 7 / 2;Arial;11;0;0;0;0;110;56;0;",
                    "KOPERTY;STR;31-200  Kraków;Arial;11;0;0;0;0;110;62;0;",
                }, page.Where(line => line.Contains(";Arial;11;")));
                // Besides the three text lines, the page must contain this exact line entry.
                Assert.Contains("KOPERTY;LIN;0;115;225;115;220;220;220;1;", page);
                // The form is disposed inside the try, while the finally still removes the file
                // and the data if an assertion throws first.
                employments.MyForm.Dispose();
            }
            finally
            {
                File.Delete(file);
                EdenHost.Execute("DELETE FROM ka_wydruki WHERE id = :t; DELETE FROM ka_slownik_poz WHERE id_ka_slownik = :k; DELETE FROM ka_slownik WHERE id = :k; " +
                    "DELETE FROM ka_adresy WHERE id_ka_perso = :p; DELETE FROM ka_umowy WHERE id = :u; DELETE FROM ka_perso WHERE id = :p",
                    "t", template, "k", kinds, "p", person, "u", employment);
            }
        }
    }
}
