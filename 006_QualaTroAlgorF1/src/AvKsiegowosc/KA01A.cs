/*
 * Guards edits and deletions of a record tied to an analytic id. Each check reads the record's
 * id_sl_anal, rok, ksiegi and id_ks_plan_kont. It then asks the database whether the current user
 * is flagged as service and whether modulf1.is_sl_anal reports the analytic as used in an archived
 * month. Service users are asked to confirm; others are blocked by setting result to false. A09
 * runs the check only when an existing record's id_sl_anal has changed, and A11 runs it every
 * time.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KA01A : AlgorBase
    {
        public void A09()
        {
            r = (this.IsNewRecord());

            T = this.ReadField("id_sl_anal", "rok", "ksiegi", "id_ks_plan_kont");
            TOld = this.ReadFieldOld("id_sl_anal");


            // On a new record this comparison is computed but never consulted, because the whole
            // check sits under !r.
            a = (Equals(T[0], TOld[0]));
            if (!(r))
            {
                if (!(a))
                {
                    // coalesce turns a missing is_service value into false, so a user without the
                    // flag takes the blocking branch below.
                    this.SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ", 0);
                    this.SqlOpenQuery();
                    OS = this.ReadSelect();

                    this.SqlSetCommand(" SELECT modulf1.is_sl_anal(:_anal::bigint,:_rok::smallint,:_ksiegi::smallint,:_id_ks_plan_kont::bigint)");
                    this.SqlAddParameter("_anal", T[0]);
                    this.SqlAddParameter("_rok", T[1]);
                    this.SqlAddParameter("_ksiegi", T[2]);
                    this.SqlAddParameter("_id_ks_plan_kont", T[3]);
                    this.SqlOpenQuery();
                    AN = this.ReadSelect();

                    if (OS[0])
                    {
                        if (AN[0])
                        {
                            k = (this.ShowM("Analityka wykorzystana w mc archiwalnym, poprawić ?", "Komunikat", 4, 1));
                            // Any reply other than 6 sets result to false and stops; reply 6
                            // leaves result as it was.
                            if (k != 6) { result = false; return; }
                        }
                    }
                    else
                    {
                        if (AN[0])
                        {
                            // Non-service users get only a notice with no choice, and result false
                            // rejects the change.
                            this.ShowM("Analityka wykorzystana w mc archiwalnym.\n Poprawianie zabronione.", "Komunikat", 0, 2);
                            result = false;
                        }
                    }
                }
            }
        }


        public void A11()
        {
            T = this.ReadField("id_sl_anal", "rok", "ksiegi", "id_ks_plan_kont");

            // Unlike A09, nothing is compared first, so every call goes through the archived-month
            // check.
            this.SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ", 0);
            this.SqlOpenQuery();
            OS = this.ReadSelect();

            this.SqlSetCommand("SELECT modulf1.is_sl_anal(:_id_sl_anal::bigint, :_rok::smallint, :_ksiegi::smallint,:_id_ks_plan_kont::bigint)");
            this.SqlAddParameter("_id_sl_anal", T[0]);
            this.SqlAddParameter("_rok", T[1]);
            this.SqlAddParameter("_ksiegi", T[2]);
            this.SqlAddParameter("_id_ks_plan_kont", T[3]);
            this.SqlOpenQuery();
            AN = this.ReadSelect();

            if (OS[0])
            {
                if (AN[0])
                {
                    k = (this.ShowM("Analityka wykorzystana w mc archiwalnym, kasować ?", "Komunikat", 4, 1));
                    // As in A09, only reply 6 lets the deletion keep its current result.
                    if (k != 6) { result = false; return; }
                }
            }
            else
            {
                if (AN[0])
                {
                    this.ShowM("Analityka wykorzystana w mc archiwalnym.\n Kasowanie zabronione.", "Komunikat", 0, 2);
                    result = false;
                }
            }
        }


    }
}
