using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SEFAK1K_original_id_invoice : AlgorBase
    {
        public void A03()
        {
            /// // Wypełnienie polem efaktura.invoice.original_issuedate i efaktura.invoice.original_invoiceid w rekordzie, jeśli pole efaktura.invoice.original_id_invoice!=null.
            /// // Wartość na podstawie rekordu, którego id==efaktura.invoice.original_id_invoice.
            T = ReadField("original_id_invoice");
            if (!IsEmpty(T[0]))
            {
                // The lookup targets efaktura.invoice by its own id, so original_issuedate and
                // original_invoiceid come from the referenced record, not from the current one.
                SqlSetCommand("select issuedate,invoiceid from efaktura.invoice where id=:id");
                SqlAddParameterT<long>("id", T[0]);
                SqlOpenQuery();
                T1 = ReadSelect();
                // T1[0] and T1[1] follow the select column order, issuedate then invoiceid;
                // reordering the query swaps the stored values.
                SaveField("original_issuedate", T1[0], "original_invoiceid", T1[1]);
            }

        }

    }
}
