/*
 * When an existing sales VAT document is edited, this compares its old and new values of the date,
 * description, number, VAT date, payment term and counterparty. For each value that changed, it
 * asks the user whether to copy the change into the linked ks_dekvat_dekret rows. Each copy is one
 * UPDATE, built with SqlSetCommand, then SqlAddParameter calls, then run by SqlOpenDml.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KR09C : AlgorBase
    {
        public void A10()
        {
            // A new record has no earlier values to compare with, so the method stops here.
            r = IsNewRecord();
            if (r)
            {
                return;
            }
            // Both reads use the same field list, so position n in TOLD and TNEW is the same
            // column (0 id, 1 d_dowodu … 7 id_kontr_perso); changing one list without the other
            // would compare the wrong columns.
            TOLD = ReadFieldOld("id", "d_dowodu", "opis", "nr_dowodu", "d_vat", "term_p", "zlepr", "id_kontr_perso");
            TNEW = ReadField("id", "d_dowodu", "opis", "nr_dowodu", "d_vat", "term_p", "zlepr", "id_kontr_perso");

            // Each block sets k from ShowM before testing it, so an answer given in one block
            // never triggers another block's update.
            k = 0;
            a = Equals(TOLD[1], TNEW[1]);
            if (!a) //# DATA DOWODU ----------------------------------------------
            {
                k = ShowM("Zmieniono datę dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
                // The update runs only when ShowM returns 6; any other answer leaves the dekret
                // rows unchanged.
                if (k == 6)
                {
                    // Updates every dekret row whose id_ks_dekvat_sprzedaz equals this document's
                    // id, which comes from TNEW[0].
                    SqlSetCommand("Update ks_dekvat_dekret set d_dowodu=:_d where  id_ks_dekvat_sprzedaz=:_id ");
                    SqlAddParameter("_id", TNEW[0]);
                    SqlAddParameterT<DateTime>("_d", TNEW[1]);
                    SqlOpenDml();
                }
            }



            a = Equals(TOLD[2], TNEW[2]);
            if (!a) //# OPIS DOKUMENTU ----------------------------------------------
            {
                k = ShowM("Zmieniono opis dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
                if (k == 6)
                {
                    SqlSetCommand("Update ks_dekvat_dekret set opis=:_d where  id_ks_dekvat_sprzedaz=:_id ");
                    SqlAddParameter("_id", TNEW[0]);
                    SqlAddParameterT<string>("_d", TNEW[2]);
                    SqlOpenDml();
                }
            }


            a = Equals(TOLD[3], TNEW[3]);
            if (!a) //# NR DOKUMENTU ----------------------------------------------
            {
                k = ShowM("Zmieniono numer dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
                if (k == 6)
                {
                    SqlSetCommand("Update ks_dekvat_dekret set nr_dowodu=:_d where  id_ks_dekvat_sprzedaz=:_id ");
                    SqlAddParameter("_id", TNEW[0]);
                    SqlAddParameterT<string>("_d", TNEW[3]);
                    SqlOpenDml();
                }
            }

            a = Equals(TOLD[4], TNEW[4]);
            if (!a) //# DATA VAT DOKUMENTU ----------------------------------------------
            {
                k = ShowM("Zmieniono datę VAT dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
                if (k == 6)
                {
                    SqlSetCommand("Update ks_dekvat_dekret set d_vat=:_d where  id_ks_dekvat_sprzedaz=:_id ");
                    SqlAddParameter("_id", TNEW[0]);
                    SqlAddParameterT<DateTime>("_d", TNEW[4]);
                    SqlOpenDml();
                }
            }



            a = Equals(TOLD[5], TNEW[5]);
            if (!a) //# DATA TERMIN P. DOKUMENTU ----------------------------------------------
            {
                k = ShowM("Zmieniono termin płatności dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
                if (k == 6)
                {
                    SqlSetCommand("Update ks_dekvat_dekret set term_p=:_d where  id_ks_dekvat_sprzedaz=:_id ");
                    SqlAddParameter("_id", TNEW[0]);
                    SqlAddParameterT<DateTime>("_d", TNEW[5]);
                    SqlOpenDml();
                }
            }


            a = Equals(TOLD[6], TNEW[6]); //# FIRMA W DOKUMENCIE ----------------------------------------------
            b = Equals(TOLD[7], TNEW[7]);
            // c is true if either column differs. Example: the same zlepr with a new
            // id_kontr_perso gives a true, b false, so c is true.
            c = !(a && b);
            if (c)
            {
                k = ShowM("Zmieniono NIP na dokumencie, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
                if (k == 6)
                {
                    // Both columns are written together even when only one changed, so the dekret
                    // rows always take the pair as it now stands on the document.
                    SqlSetCommand("Update ks_dekvat_dekret set zlepr=:_d, id_kontr_perso=:_f where  id_ks_dekvat_sprzedaz=:_id ");
                    SqlAddParameter("_id", TNEW[0]);
                    SqlAddParameterT<string>("_d", TNEW[6]);
                    SqlAddParameterT<long>("_f", TNEW[7]);
                    SqlOpenDml();
                }
            }
        }
    }
}
