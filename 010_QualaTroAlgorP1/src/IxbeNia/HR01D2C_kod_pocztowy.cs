/*
 * When the postal code changes to a non-empty value, it is looked up in kody_pocztowe with hyphens
 * ignored on both sides. One match fills whichever of the address fields are still empty. Several
 * matches store the code for a selection panel and open it.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
   public class HR01D2C_kod_pocztowy:AlgorBase
    {
        public void A03()
        {
            TPOld = ReadFieldOld("kod_pocztowy");
            TP = ReadField("kod_pocztowy", "miejscowosc", "wojewodztwo", "powiat","poczta","gmina");
            // Comparing with the previous value means the lookup runs only when the code has
            // actually changed.
            if (!IsEmpty(TP[0]) && !Equals(TPOld[0], TP[0]))
            {
                SqlSetCommand(" SELECT count(*)	FROM kody_pocztowe WHERE replace(kod,'-','') =replace(:_kod,'-','') ");
                SqlAddParameter("_kod", TP[0]);
                SqlOpenQuery();
                COU = ReadSelect();
                // A count of zero matches neither branch, so the fields stay untouched.
                if (COU[0] == 1)
                {
                    // The regex match is case-insensitive and anchored at both ends, so the
                    // voivodeship name must match the dictionary description exactly.
                    s2=@" SELECT pocz.miejscowosc,
                                       pocz.powiat,
                                       woj.opis,
                                       woj.id,
                                       pocz.kod,
                                       gmina
            					FROM kody_pocztowe pocz
            					LEFT JOIN iksys.sl_literalny woj ON woj.opis ~* ('^'||pocz.wojewodztwo||'$')
            					WHERE woj.kods='WOJEWODZTWO' AND replace(pocz.kod,'-','') =replace(:_kod,'-','') ";
                    SqlSetCommand(s2);
                    SqlAddParameter("_kod", TP[0]);
                    SqlOpenQuery();
                    R = ReadSelect();
                    if (IsSelect)
                    {
                        // The columns come back in the order miejscowosc, powiat, opis, id, kod,
                        // gmina. The locality also fills poczta.
                        if (IsEmpty(TP[1])) SaveField("miejscowosc",R[0]);
                        if (IsEmpty(TP[2])) SaveField("wojewodztwo", R[2]);
                        if (IsEmpty(TP[3])) SaveField("powiat", R[1]);
                        if (IsEmpty(TP[4])) SaveField("poczta", R[0]);
                        if (IsEmpty(TP[5])) SaveField("gmina", R[5]);
                    }
                }else if(COU[0] > 1)
                {
                    T= ReadField("kod_pocztowy");
                    // The code is wrapped in single quotes with embedded quotes doubled, which
                    // makes it a SQL string literal for the view variable.
                    kod_new = "'" + Convert.ToString((object)T[0]).Replace("'", "''") + "'";
                    SaveView(":HR01D2C_kod", kod_new);
                    ShowPanel("KS_KODY_POCZ_H", "kod_pocztowy");
                    PanelSetCurrentCell("poczta");

                }

            }
        }

    }
}
