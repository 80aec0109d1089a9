/*
 * Prepares one outgoing bank transfer row: it reads company fields through a SQL query, builds a
 * details text and a target account code, and rounds the amount. It then adds the row with DTVAdd
 * and hands control to the PLPRZELEW01 algorithm.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpNbp
{
    public class PLACEEXPNBP : AlgorBase
    {
        public void A01()
        {
            // The joined name and address text is cut into slices at offsets 0, 33, 66 and 99.
            // Coalesce keeps a null name part from nulling the whole text.
            this.s2 = @"
            			SELECT
            			substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 0 for 33),
            			substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 33 for 33),
            			substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 66 for 33),
            			substring( coalesce(nazwa1,'')||' '||coalesce(nazwa2,'')||' '||coalesce(nazwa3,'')||' '||adres1||adres2 from 99 for 33),
            			adres2,
            			naznip,
            			miejscowosc,
            			www_ik,idfirm FROM iksys.v_firma_fak
            ";
            this.SqlSetCommand(this.s2);

            // Opens query slot 0, using the command set just before.
            this.SqlOpenQuery(0, null);
            this.TFirma1 = (object[])(this.ReadSelect(0));
            this.szczegoly = this.tyt_p + "|||";
            this.in2 = ToString(this.lp);
            this.lista = this.t[31];
            this.szczegoly = Substring(this.lista, 0, 35) + "???przelew nr " + this.t[30] + "???pracownik nr " + this.t[17] + " " + this.t[29] + " " + "01" + " " + "00";
            // Only the exact value "SC" selects 4020; anything else gives 4010.
            this.konto = (this.t[32] == "SC")
                                ? "4020"
                                : "4010";
            // Dividing by a decimal 100 rather than an int keeps the cents, for example 1234
            // becomes 12.34.
            this.t[12] = this.ToDecimal(this.ToInt(this.t[12] * 100) / this.ToDecimal(100));
            this.DTVAdd("P",
                        this.in2,
                        Substring(this.t[28], 0, 35),
                        this.t[9] + " " + this.t[10],
                        this.t[14] + this.t[15] + this.t[16],
                        1,
                        this.t[12],
                        "NBP O/Okręgowy Basztowa 20",
                        "Urząd Przykładowy",
                        this.TBank[0] + this.TBank[1] + this.TBank[2],
                        this.szczegoly,
                        "PLN",
                        this.t[9] + " " + this.t[10],
                        this.t[9] + " " + this.t[10],
                        "N",
                        "",
                        "",
                        "",
                        "",
                        "71018???" + this.konto);
            // The run flag is set before RunAlgor so that it is already in place when the
            // algorithm starts.
            this.run = 1;
            this.RunAlgor("PLPRZELEW01", 1);
        }
    }
}
