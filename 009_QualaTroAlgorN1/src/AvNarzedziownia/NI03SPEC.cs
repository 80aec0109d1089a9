/*
 * Reads values and two database flags in A01, then uses them to block editing in A06 and deletion
 * in A11. A01 shows the kod_kreskowy column only when the linked na_rejestry row has b_kody set,
 * and it stores TN and the group's roznice_dopisano flag in DOPISANO. A06 and A11 read those
 * fields, so A01 must run first. Each check sets result to false on its own, so a record that
 * meets both conditions shows two messages.
 */
namespace QualaTro.Algor.N1.AvNarzedziownia
{
    using QualaTro.Algor;



    public class NI03SPEC : AlgorBase
    {
        public void A01()
        {
            TGr = ReadFieldMaster2("id", "id_na_rejestry", "rok");
            m = ToInt(mc);
            TN = RMArchiw("N1", TGr[2], m);

            // coalesce turns a null b_kody into false, so a register without the flag hides the
            // column.
            SqlSetCommand(" SELECT coalesce(b_kody,false) FROM na_rejestry WHERE id = :id_d ");
            SqlAddParameter("id_d", TGr[1]);
            SqlOpenQuery(0);
            TRej = ReadSelect(0);

            if (TRej[0])
            {
                HideColumn("kod_kreskowy", false);
            }
            else
            {
                HideColumn("kod_kreskowy", true);
            }

            // Finds the group through the na_asn_zc row whose id is TGr[0].
            SqlSetCommand(" SELECT roznice_dopisano FROM na_grupy_inw WHERE id = (SELECT id_na_grupy_inw FROM na_asn_zc WHERE id = :_id) ");
            SqlAddParameter("_id", TGr[0]);
            SqlOpenQuery(0);
            DOPISANO = ReadSelect(0);
        }

        public void A06()
        {
            if (TN)
            {
                ShowM("Rok archiwalny - poprawa niemożliwe!!", "Narzędziownia", 0, 2);
                result = false;
            }

            if (DOPISANO[0])
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Narzędziownia", 0, 2);
                result = false;
            }
        }

        public void A11()
        {
            if (TN)
            {
                ShowM("Rok archiwalny - kasowanie niemożliwe!!", "Narzędziownia", 0, 2);
                result = false;
            }

            if (DOPISANO[0])
            {
                ShowM("Edycja niemożliwa \n Różnice inwentaryzacyjne na tej grupie są już dopisane", "Narzędziownia", 0, 2);
                result = false;
            }
        }
    }
}
