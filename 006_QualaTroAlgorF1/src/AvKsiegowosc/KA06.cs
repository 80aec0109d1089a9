/*
 * When the special panel is KA06SXLS, checks that a database view exists for the selected VAT
 * register; if it does not, shows a message naming the register and sets result to false.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KA06 : AlgorBase
    {
        public void A16()
        {
            if (SpecPanelName == "KA06SXLS")
            {
                T = ReadField("rej_vat", "nazwa");
                // The view name comes from the lowercased register name with single quotes
                // doubled, so the name stays a valid SQL literal.
                s1 = " \n                    SELECT* FROM information_schema.views WHERE table_name = 'rejvatexcel_" + Convert.ToString((object)Lower(T[0])).Replace("'", "''") + "'";
                SqlSetCommand(s1);
                SqlAddParameter("_rej_vat", T[0]);
                SqlOpenQuery();
                R = ReadSelect();
                if (!IsSelect)
                {
                    ShowM("Aby skorzystać z 'Podglądu danych z raportu' uruchom najpierw w raportach w grupie Wydruki rejestrów VAT raport " + T[1].ToString() + ".", "Księgowość");
                    result = false;
                }
            }
        }
    }
}
