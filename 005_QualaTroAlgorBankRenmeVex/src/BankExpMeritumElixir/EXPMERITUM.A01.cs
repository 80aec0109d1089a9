/*
 * Takes one input row held in t2 and folds it into running values: it counts the row in lp, copies
 * the bank id, the contractor field and a converted slice of t2[17], builds konto by wrapping
 * t2[5] in a marker character, adds t2[3] to kwota and suma, and appends t2[12] to nr_fak. The
 * company code in TFirma[8] chooses the marker, and only RAB also cleans TFirma[0] and TFirma[1].
 */
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpMeritumElixir
{
    public partial class EXPMERITUM : AlgorBase
    {
         /// <summary>
         /// t2 must already hold the current row; nothing here resets the accumulated fields
         /// between calls.
         /// </summary>
         public void A01()
        {           
            if (TFirma[8] == "RAB")
            {
                    lp = lp + 1;

                    id_bank = t2[0];
                    kontr = t2[18];

                    nr_banku = ToInt(Substring(t2[17], 2, 8));
                    konto = "$" + t2[5];
                    konto = konto + "$";
                    kwota = kwota + t2[3];
                    suma = suma + t2[3];
                    // Each call prepends a comma, so rows A then B add ",A,B".
                    nr_fak = nr_fak +","+ t2[12];
                    TFirma[0] = Replace(TFirma[0], "'", "");
                    TFirma[1] = Replace(TFirma[1], "'", "");
                    TFirma[0] = ReplaceAsci(TFirma[0], 34, 0);
                    TFirma[1] = ReplaceAsci(TFirma[1], 34, 0);


            }
            else if (TFirma[8] == "WELBELOR")
            {
                    lp = lp + 1;

                    id_bank = t2[0];
                    kontr = t2[18];

                    nr_banku = ToInt(Substring(t2[17], 2, 8));
                    // Company code WELBELOR wraps the account in "&" instead of "$".
                    konto = "&" + t2[5];
                    konto = konto + "&";
                    kwota = kwota + t2[3];
                    suma = suma + t2[3];
                    nr_fak = nr_fak + "," + t2[12];
            }
            else
            {   
                
                    lp = lp + 1;

                    id_bank = t2[0];
                    kontr = t2[18];

                    nr_banku = ToInt(Substring(t2[17], 2, 8));
                    konto = "$" + t2[5];
                    konto = konto + "$";
                    kwota = kwota + t2[3];
                    suma = suma + t2[3];
                    nr_fak = nr_fak + "," + t2[12];


            }
            
                // Runs after every branch.
                t = TablCopy(t2);
            
        }
    }
}
