using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Reports that came into the build when 002's call shapes were mended, run as MyPrinter runs them.</summary>
    [Collection("Eden")]
    public class CallShapeTests
    {
        [Fact]
        public void RachbankpzListsTheBankAccountsOfEmployeesAndContractorsByName()
        {
            EdenHost.LogInNewUser("edenshape1", "Barbara Bankowa", "Ban#2026kH1", "Firma Bankowa", "Rzeszów", "DEM", 1);
            EdenHost.Execute("DELETE FROM ks_rach_bank WHERE id_ka_perso IS NOT NULL");
            var ewa = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('RB-01', 'Bankowa', 'Ewa') RETURNING id");
            var jan = EdenHost.Scalar("INSERT INTO ka_perso (nr_zlec, nazwisko, imie) VALUES ('ZB-07', 'Adamski', 'Jan') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_rach_bank (id_ka_perso, zlepr, lp, prefix, bank1, bank2, bank3, kwota_max, aktyw) VALUES " +
                "(:ewa, 'P', 1, 'PL', '61', '10901014', '0000071219812874', 2500, true), " +
                "(:jan, 'Z', 2, 'DE', '89', '37040044', '0532013000000000', NULL, false), " +
                "(:jan, 'K', 3, 'PL', '11', '11111111', '1111111111111111', NULL, true)", "ewa", ewa, "jan", jan);

            var printer = EdenHost.RunReport("RACHBANKPZ", new Dictionary<string, object> { { "WarSelekt", "" } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            Assert.Contains("RACHBANKPZ;STR;Rachunki bankowe;Verdana;11;1;0;0;0;28.5;20;0;", page);
            // By name; a foreign prefix is printed, PL is not; an account of neither kind ('K') is left out; the last column is "not aktyw".
            Assert.Equal(new[]
            {
                "RACHBANKPZ;p01;1;Z ZB-07;Adamski Jan;2;DE 89 3704 0044 0532 0130 0000 0000;;True;",
                "RACHBANKPZ;p01;2;P RB-01;Bankowa Ewa;1;61 1090 1014 0000 0712 1981 2874;2500.00;False;",
            }, page.Where(line => line.StartsWith("RACHBANKPZ;p01")));
            printer.MyForm.Dispose();
        }
    }
}
