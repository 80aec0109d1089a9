/*
 * Checks the user's rights on a correspondence record and links detail positions to each other.
 * A04, A06 and A11 run the same lookup. Each reads the master record's id and fetches one operacja
 * from se_uprawnienia for that correspondence, matching either osoba or the '.' entry. It sets
 * result to false, with a message, when no row is found or the operation is "P". A09 works on the
 * current detail row and updates the position that row refers to.
 */
#pragma warning disable 1591
namespace QualaTro.Algor.A1.TortaLix
{
    #region Using directives


    using QualaTro.Algor;

    #endregion

    public class SEK01W : AlgorBase
    {
        public void A04()
        {
            T = (object[])ReadFieldMaster("id");
            _id = T[0];
            // Sorting osoba in descending order with limit 1 keeps a single row when both a
            // personal entry and a '.' entry match.
            SqlSetCommand(" select operacja from se_uprawnienia where id_se_korespondencja=:_id::int8"
                + " and (osoba=:osoba or osoba='.') order by osoba desc limit 1");
            SqlAddParameterT<long>("_id", _id);
            SqlOpenQuery();
            S = (object[])ReadSelect();
            // With no matching row the user has no rights at all, so the method returns before it
            // reads S[0].
            if (!IsSelect)
            {
                ShowM("Nie posiadasz uprawnień");
                result = false;
                return;
            }

            // A "P" operation grants access but blocks editing.
            if (S[0] == "P")
            {
                ShowM("Edycja zablokowana w uprawnieniach");
                result = false;
            }
        }

        /// <summary>
        /// Runs the same check as A04.
        /// </summary>
        public void A06()
        {
            T = (object[])ReadFieldMaster("id");
            _id = T[0];
            SqlSetCommand(" select operacja from se_uprawnienia where id_se_korespondencja=:_id::int8"
                + " and (osoba=:osoba or osoba='.') order by osoba desc limit 1");
            SqlAddParameterT<long>("_id", _id);
            SqlOpenQuery();
            S = (object[])ReadSelect();
            if (!IsSelect)
            {
                ShowM("Nie posiadasz uprawnień");
                result = false;
                return;
            }

            if (S[0] == "P")
            {
                ShowM("Edycja zablokowana w uprawnieniach");
                result = false;
            }
        }

        public void A09()
        {
            var fld = ReadField("id_se_korespondencja_poz", "id");
            // fld[0] is the referenced position and fld[1] is this row's id. When there is no
            // reference, nothing is updated.
            if (!IsEmpty(fld[0]))
            {
                // Clears icolor on the referenced position and points it back at this row.
                SqlSetCommand(" update se_korespondencja_poz set icolor=null,id_se_korespondencja_poz=:_id1::int8"
                    + " where id=:_id::int8; ");
                SqlAddParameter("_id", fld[0]);
                SqlAddParameter("_id1", fld[1]);
                SqlOpenDml();
            }
        }

        /// <summary>
        /// Runs the same check as A04.
        /// </summary>
        public void A11()
        {
            T = (object[])ReadFieldMaster("id");
            _id = T[0];
            SqlSetCommand(" select operacja from se_uprawnienia where id_se_korespondencja=:_id::int8"
                + " and (osoba=:osoba or osoba='.') order by osoba desc limit 1");
            SqlAddParameterT<long>("_id", _id);
            SqlOpenQuery();
            S = (object[])ReadSelect();
            if (!IsSelect)
            {
                ShowM("Nie posiadasz uprawnień");
                result = false;
                return;
            }

            if (S[0] == "P")
            {
                ShowM("Edycja zablokowana w uprawnieniach");
                result = false;
            }
        }
    }
}
