/*
 * Copies the sl_temat topics of one year to the next through the database function
 * przepisz_tematy, once the user confirms and only when the target year is still empty.
 */
namespace QualaTro.Algor.B1.Budzetowanie
{
    public class BKS12AP : AlgorBase
    {
        public void A00()
        {
            R1 = (object[])ReadFieldPanel(new string[] { "KS12A", "id" });
            // With no record id on the panel, the year comes from the toolbar field KS12A_rok;
            // otherwise the year held in rok is used.
            if (IsEmpty(R1[0]))
            {
                x = ToInt(GetToolStripValue("KS12A", "KS12A_rok"));
            }
            else
            {
                x = rok;
            }
            SqlSetCommand(" SELECT rok FROM sl_temat WHERE rok = :_rok ", 0);
            SqlAddParameterT<short>("_rok", x);
            SqlOpenQuery(1, null);
            TOp = (object[])ReadSelect(1);
            y = ShowM("Czy przepisać tematy z roku " + ToString(x) + " na rok " + ToString(x + 1) + " ?", "Budżetowanie", 4, 1);
            // The copy continues only when the dialog returns 6; any other answer ends the method
            // without a message.
            if (y == 6)
            {
                // This check follows the query for year x and stops when that year has nothing to
                // copy.
                if (!IsSelect)
                {
                    ShowM("Brak pozycji do przepisania na następny rok.", "Budżetowanie", 0, 2);
                    return;
                }
                SqlSetCommand(" SELECT rok FROM sl_temat WHERE rok = :rok1 ", 0);
                SqlAddParameterT<short>("rok1", x + 1);
                SqlOpenQuery(2, null);
                TOp1 = (object[])ReadSelect(2);
                // For x = 2023 this checks 2024; existing rows there block the copy.
                if (!IsSelect)
                {
                    SqlSetCommand(" SELECT modulf1.przepisz_tematy(:_rok::int2) ", 0);
                    SqlAddParameterT<short>("_rok", x);
                    SqlOpenDml();
                    ShowM("Przepisanie tematów na nowy rok zostało wykonane.", "Budżetowanie", 0, 0);
                    return;
                }
                ShowM("Przepisanie nie zostało wykonane - na nowym roku są już zapisy.", "Budżetowanie", 0, 2);
            }
        }
    }
}
