/*
 * Links a selected warehouse document (mg_velsavik) to the current purchase-invoice position. It
 * first collects three sets of fields: the invoice position from the master, the register from the
 * master's master, and the chosen document from the grid. Next it writes the document's signed net
 * totals, repair-order id and vehicle id onto the position. Then it marks the document's matching
 * lines and header with the invoice, runs mg.mg_faz_pz_dodaj, and refreshes and closes the spec
 * view. Both ids are taken from whichever side has one; when the two sides differ, the user must
 * pick one.
 */
using System;
namespace QualaTro.Algor.F1.ZaFunkcje
{
    public partial class ZARPZDODAJ2 : AlgorBase
    {
        public void A00()
        {
            // Fields are read by position: [0] position id, [1] invoice header id, [3] repair
            // order, [4] vehicle, [5] VAT id, [6] sub1.
            dynamic[] obj1 = ReadFieldMaster("id", "id_ks_faz", "id_mg_dowody", "id_na_zlec_naprawy", "id_zallelor_slurz", "id_sl_vat", "sub1");
            TFzG = ReadFieldMasterMaster("id_ks_rejestry", "lp_rej");
            TGr = ReadField("id", "id_mg_velsavik", "id_na_zlec_naprawy", "id_zallelor_slurz");
            // opis stays empty unless the register is found; it is later written to the document
            // only if the document has no description of its own.
            opis = "";
            if (!IsEmpty(TFzG[0]))
            {
                SqlSetCommand(" SELECT rejestr FROM ks_rejestry WHERE id = :id_rej ", 0);
                SqlAddParameter("id_rej", TFzG[0]);
                SqlOpenQuery();
                TRej = ReadSelect();
                if (IsSelect)
                {
                    // Builds "register / lp_rej", the register name followed by the entry number.
                    opis = TRej[0] + " / " + TFzG[1];
                }
            }
            // With no document chosen, every database step is skipped, and only the final refresh
            // and close run.
            if (!IsEmpty(TGr[0]))
            {
                SqlSetCommand(" SELECT opis FROM mg_velsavik WHERE id = :id_d ", 0);
                SqlAddParameter("id_d", TGr[0]);
                SqlOpenQuery();
                TD = ReadSelect();
                // Sums only the document lines with the position's VAT id, each rounded to 2
                // places and negated when opera is '2'. For example, lines (opera 1, 2 × 10.00)
                // and (opera 2, 3 × 2.50) give 20.00 − 7.50 = 12.50. Coalesce makes an empty
                // result 0.
                string su1 = " SELECT coalesce(sum(Round((case when opera='2' then -1 else 1 end)*coalesce(ilosc,0)*coalesce(cena0,0),2)),0),\r\n            \t\t\t\t\tcoalesce(sum(Round((case when opera='2' then -1 else 1 end)*coalesce(ilosc,0)*coalesce(cena3,0),2)),0)\r\n            \t\t\t FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :id_d and id_sl_vat=:id_sl_vat            \r\n            \t\t\t";
                SqlSetCommand(su1);
                SqlAddParameter("id_d", TGr[0]);
                SqlAddParameter("id_sl_vat", obj1[5]);
                SqlAddParameterT<long>("_sub1", obj1[6]);
                SqlOpenQuery();
                TSum = ReadSelect();
                SqlSetCommand(" SELECT id, zlepr, id_kontr_perso FROM ks_faz WHERE id = :id_f ", 0);
                SqlAddParameter("id_f", obj1[1]);
                SqlOpenQuery();
                // Invoice header id, zlepr and id_kontr_perso, copied onto the document header
                // further down.
                dynamic[] obj2 = ReadSelect();
                SqlSetCommand(
                    " UPDATE ks_faz_poz SET id_mg_velsavik = :id_d, netto_pz = :n0, netto_pz3 = :n3,id_na_zlec_naprawy=:_id_na_zlec_naprawy::bigint, id_zallelor_slurz=:_id_zallelor_slurz::bigint WHERE id = :id_f "
                    , 0
                );
                SqlAddParameter("id_d", TGr[0]);
                SqlAddParameter("id_f", obj1[0]);
                SqlAddParameter("n0", TSum[0]);
                SqlAddParameter("n3", TSum[1]);
                // Repair-order choice: the document's value fills an empty position. Two different
                // values go to the user. Otherwise the position's own value, possibly empty, is
                // kept.
                if (IsEmpty(obj1[3]) && !IsEmpty(TGr[2]))
                {
                    SqlAddParameterT<long>("_id_na_zlec_naprawy", TGr[2]);
                }
                else if (!IsEmpty(obj1[3]) && !IsEmpty(TGr[2]))
                {
                    if (!Equals(obj1[3], TGr[2]))
                    {
                        sel_com = "\r\n            \t\t\t\t\t\t\tselect n.id as v,\r\n            \t\t\t\t\t\t       numer ||' - '|| r.rejestr||' '||r.nazwa  as k\r\n            \t\t\t\t\t\t       from na_zlec_naprawy n\r\n            \t\t\t\t\t\t\tleft join na_zlec_rejestry r on r.id=n.id_na_zlec_rejestry\r\n            \t\t\t\t\t\t\twhere n.id in ("
                            + Convert.ToInt64(obj1[3]) + "," + Convert.ToInt64(TGr[2])
                            + ")\r\n            \t\t              \t   \t\t";
                        // Offers exactly the two conflicting repair orders, labelled by number and
                        // register.
                        tabela = MyInputBox("ComboBox", "Dokument dodawany i pozycja zakupu \n mają różne nr zleceń.\n Wybierz prawidłowy", "", sel_com);
                        if (tabela == "Cancel" || IsEmpty(tabela))
                        {
                            // Leaving here abandons the prepared position update unexecuted, and
                            // the final grid refresh and CloseSpec are skipped too.
                            return;
                        }
                        SqlAddParameterT<long>("_id_na_zlec_naprawy", tabela);
                    }
                    else
                    {
                        SqlAddParameterT<long>("_id_na_zlec_naprawy", TGr[2]);
                    }
                }
                else
                {
                    SqlAddParameterT<long>("_id_na_zlec_naprawy", obj1[3]);
                }
                // Same resolution rule as for the repair order, applied to the vehicle id.
                if (IsEmpty(obj1[4]) && !IsEmpty(TGr[3]))
                {
                    SqlAddParameterT<long>("_id_zallelor_slurz", TGr[3]);
                }
                else if (!IsEmpty(obj1[4]) && !IsEmpty(TGr[3]))
                {
                    if (!Equals(obj1[4], TGr[3]))
                    {
                        // Each vehicle appears twice, once labelled by registration number and
                        // once by side number. The second copy's id gets a trailing space so that
                        // the values differ, and trim(v) lets both match the filter.
                        sel_com = "\r\n            \t\t\t\t\t\tselect v,k from (\r\n            \t\t\t\t\t\tselect id::text as v,\r\n            \t\t\t\t\t\tnr_rejestracyjny||'  '||coalesce(nr_boczny,'')::text||'  '||opis as k\r\n            \t\t\t\t\t\tfrom zallelor_slurz union all\r\n            \t\t\t\t\t\tselect id::text||' ' as v, nr_boczny::text||'  '||nr_rejestracyjny||'  '||opis as k\r\n            \t\t\t\t\t\tfrom zallelor_slurz  order by k ) xxx\r\n            \t\t\t\t\t\t\twhere trim(v)::bigint in ("
                            + Convert.ToInt64(obj1[4]) + "," + Convert.ToInt64(TGr[3])
                            + ")\r\n            \t\t              \t   ";
                        tabela = MyInputBox("ComboBox", "Dokument dodawany i pozycja zakupu \n mają różne nr boczne.\n Wybierz prawidłowy", "", sel_com);
                        if (tabela == "Cancel" || IsEmpty(tabela))
                        {
                            // Cancelling here likewise leaves the position unchanged and the view
                            // open.
                            return;
                        }
                        SqlAddParameterT<long>("_id_zallelor_slurz", tabela);
                    }
                    else
                    {
                        SqlAddParameterT<long>("_id_zallelor_slurz", TGr[3]);
                    }
                }
                else
                {
                    SqlAddParameterT<long>("_id_zallelor_slurz", obj1[4]);
                }
                SqlOpenDml();
                // Fields are read again after the position update. Later statements take the order
                // and vehicle ids from this read, not from the values bound above.
                obj1 = ReadFieldMaster("id", "id_ks_faz", "id_mg_dowody", "id_na_zlec_naprawy", "id_zallelor_slurz", "id_sl_vat", "sub1");
                // Links the document lines to the invoice position. A line qualifies by the same
                // VAT id, or by the VAT whose st_vat_n equals sub1.
                string su2 = " UPDATE mg_velsavik_pozycje\r\n            \t\t\t\tSET id_ks_faz_poz = :id_f,id_na_zlec_naprawy=:_id_na_zlec_naprawy::bigint,id_zallelor_slurz=:_id_zallelor_slurz::bigint\r\n            \t\t\t\tWHERE id_mg_velsavik = :id_d and (id_sl_vat=:id_sl_vat\r\n            \t\t\t\tor id_sl_vat=(select id from sl_vat where st_vat_n=:_sub1::int limit 1)\r\n            \t\t\t\t)";
                SqlSetCommand(su2, 0);
                SqlAddParameter("id_d", TGr[0]);
                SqlAddParameter("id_f", obj1[0]);
                SqlAddParameterT<long>("_id_na_zlec_naprawy", obj1[3]);
                SqlAddParameterT<long>("_id_zallelor_slurz", obj1[4]);
                SqlAddParameter("id_sl_vat", obj1[5]);
                SqlAddParameterT<long>("_sub1", obj1[6]);
                SqlOpenDml();
                // The document header keeps an existing description, and only an empty one is
                // replaced by the register text.
                if (IsEmpty(TD[0]))
                {
                    s1 = "\r\n            \t\t\tUPDATE mg_velsavik\r\n            \t\t\tSET id_ks_faz = :id_f,\r\n            \t\t\tzlepr = :nr, id_kontr_perso = :id_k_p,\r\n            \t\t\topis = :_opis,\tid_na_zlec_naprawy=:_id_na_zlec_naprawy::bigint, id_zallelor_slurz=:_id_zallelor_slurz::bigint::bigint\r\n            \t\t\tWHERE id = :id_d\r\n            \t\t";
                    SqlSetCommand(s1);
                    SqlAddParameter("id_f", obj2[0]);
                    SqlAddParameter("nr", obj2[1]);
                    SqlAddParameter("id_k_p", obj2[2]);
                    SqlAddParameter("id_d", TGr[0]);
                    SqlAddParameter(":_opis", opis);
                    SqlAddParameterT<long>("_id_na_zlec_naprawy", obj1[3]);
                    SqlAddParameterT<long>("_id_zallelor_slurz", obj1[4]);
                    SqlOpenDml();
                }
                else
                {
                    s1 = "\r\n            \t\t\tUPDATE mg_velsavik\r\n            \t\t\tSET \tid_ks_faz = :id_f,\r\n            \t\t\tzlepr = :nr,id_kontr_perso = :id_k_p,id_na_zlec_naprawy=:_id_na_zlec_naprawy::bigint,\tid_zallelor_slurz=:_id_zallelor_slurz::bigint::bigint\r\n            \t\t\tWHERE id = :id_d\r\n            \t\t";
                    SqlSetCommand(s1);
                    SqlAddParameter("id_f", obj2[0]);
                    SqlAddParameter("nr", obj2[1]);
                    SqlAddParameter("id_k_p", obj2[2]);
                    SqlAddParameter("id_d", TGr[0]);
                    SqlAddParameterT<long>("_id_na_zlec_naprawy", obj1[3]);
                    SqlAddParameterT<long>("_id_zallelor_slurz", obj1[4]);
                    SqlOpenDml();
                }
                // Refreshes the warehouse form so that it shows the new links before the database
                // function runs.
                GridRefreshForm("Magazyn", "MR01");
                // Passes the position id, the document id and the flag 1 to mg.mg_faz_pz_dodaj,
                // after all the row updates above.
                SqlSetCommand(
                    "select mg.mg_faz_pz_dodaj(:id_faz_poz::bigint,:id_velsavik::bigint,1::smallint)"
                    , 0
                );
                SqlAddParameterT<long>("id_faz_poz", obj1[0]);
                SqlAddParameterT<long>("id_velsavik", TGr[0]);
                SqlOpenDml();
                ShowM("Dokument został dołączony!", "Faktury zakupowe", 0, 0);
            }
            // The grid is repositioned on the position id from the latest read of obj1.
            GridRefresh("ZAR01SPEC", ToInt(obj1[0]));
            RefreshCounters("ZAR01SPEC");
            CloseSpec();
        }
    }
}
