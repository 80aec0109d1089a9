/*
 * Writes one outgoing transfer record for the current group and then clears the group's running
 * values. It turns the date into an integer, builds the detail text in a layout chosen by
 * TFirma[8], and passes the amount to DTVAdd in hundredths. Before the reset it records the
 * transfer keys.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpExping
{
    public partial class EXPING : AlgorBase
    {
        public void A02()
        {           
            id_bank = t[0];
            // Characters 0-3, 5-6 and 8-9 are joined, so a yyyy-MM-dd text becomes one yyyyMMdd
            // integer.
            data_prz = ToInt(Substring(ToString(data), 0, 4) + Substring(ToString(data), 5, 2) + Substring(ToString(data), 8, 2));
            // The first two characters of t[17] are skipped and the next eight are read as a
            // number.
            nr_banku_kontr = ToInt(Substring(t[17], 2, 8));
            // Invoice text is split into two 35-character parts; the second starts at position 35.
            nr_fak1 = Substring(nr_fak, 0, 35);
            nr_fak2 = Substring(nr_fak, 35, 35);
            if (TFirma[8] == "RAB")
            {
                szczegoly = nr_fak1 + "|" + nr_fak2 + "|" + t[24] + "|";
            }
            else if (TFirma[8] == "SLA")
            {
                sc1 = Substring("$" + konto + "$" + nr_fak_sla + "$", 0, 35);
                sc2 = Substring("Nr przel: " + ToString(t[2]) + " Term.pł.: " + t[9], 0, 35);
                sc3 = Substring(t[7], 0, 35);
                sc4 = "";
                szczegoly = sc1 + "|" + sc2 + "|" + sc3 + "|" + sc4;
            }
            else
            {
                szczegoly = nr_fak1 + "|" + t[7] + "|$" + konto + "$|Nr przel: " + ToString(t[2]) + " Term.pł.: " + t[9];
            }
            // kwota 12.34 is passed as 1234.
            DTVAdd("P", t[23], 110, data_prz, ToInt(kwota * 100), nr_banku, 0, t[16], t[17], TFirma[0] + "|" + TFirma[1] + "|" + TFirma[2] + "|" + TFirma[3], t[19] + "|" + t[20] + "|" + t[21] + "|" + t[22], 0, nr_banku_kontr, szczegoly, "", "", "51");
            // The group's transfers share its number: written, they are marked sent.
            przelewy = przelewy + ToString(t[0]) + ":" + ToString(t[2]) + ",";
            // The message appears only when lp is above 1.
            if (lp > 1)
            {
                ShowM("Połączono przelewy " + kontr + " na kwotę: " + kwota,"Przelewy",0);
            }
            // These resets give the next group zero count, zero amount and empty invoice text.
            lp=0;
            kwota=0;
            x=1;
            nr_fak="";
        }
    }
}
