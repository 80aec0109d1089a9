/*
 * Handles changes to the id_mg_zam_rejestry field. A02 compares the new and old values and, if
 * rows in mg_zam_obce_poz already point to this record's id, restores the old value, shows a
 * warning and sets result to false. A03 asks zam.columny_grid which PRO01ZAMN2 columns to hide and
 * show when the value differs from the one cached in :ZAMN1IDREJ, then caches the current value.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.TorneVex {
	public class PRO01ZAMN1_id_mg_zam_rejestry : AlgorBase{

        public void A01()
        {
            T1 = ReadField("id_mg_zam_rejestry");
        }
        /// <summary>
        /// PRO01ZAMN1_id_mg_zam_rejestry
        /// </summary>
        public void A02()
        {
            TN = ReadField("id_mg_zam_rejestry", "id");
            TO = ReadFieldOld("id_mg_zam_rejestry");
            // The existence query runs only when the value actually changed.
            if (!Equals(TN[0], TO[0]))
            {
                SqlSetCommand(" SELECT exists (SELECT 1 FROM mg_zam_obce_poz WHERE id_mg_zam_obce=:_id)",0);
                SqlAddParameterT<long>("_id", TN[1]);
                SqlOpenQuery();
                TNR=ReadSelect();
                if (TNR[0])
                {
                    // The old value is written back before the rejection, so the field does not
                    // keep the refused value.
                    SaveField("id_mg_zam_rejestry", TO[0]);
                    ShowM("Uwaga!!! Nie można już zmienić rejestru zamówień - Skasuj najpierw pozycje", "Komunikat", FormChoice.OK, FormIcon.Exclamation);
                    result = false;
                }
            }
        }

        /// <summary>
        /// dodaj id
        /// </summary>
        public void A03()
        {
            T = ReadField("id_mg_zam_rejestry", "id", "id_mg_zam_obce_column");
            T3 = ReadView(":ZAMN1IDREJ");
            // Comparing with the cached view value skips the query and the panel update when the
            // register is unchanged since the last call.
            if (!Equals(T[0], T3[0]))
            {
                SqlSetCommand(" SELECT coalesce((zam.columny_grid(''::text,null::bigint,:_r::bigint,:_w::bigint))[1],''),coalesce((zam.columny_grid(''::text,null::bigint,:_r::bigint,:_w::bigint))[2],'') ",0);
                SqlAddParameterT<long>("_id", T[1]);
                SqlAddParameterT<long>("_r", T[0]);
                SqlAddParameterT<long>("_w", T[2]);
                SqlOpenQuery();
                TK= ReadSelect();
                c = ",";
                // Each result column is a comma-separated list of column names; the first list is
                // hidden and the second shown.
                TName1 = SplitToTabl(TK[0], c);
                TName2 = SplitToTabl(TK[1], c);
                HideColumnPanel("PRO01ZAMN2", true, TName1);
                HideColumnPanel("PRO01ZAMN2", false, TName2);
            }
            // Saving after the comparison makes the next call compare against this value.
            SaveView(":ZAMN1IDREJ", T[0]);
            _id_rej=T[0];
	}
	}
}
