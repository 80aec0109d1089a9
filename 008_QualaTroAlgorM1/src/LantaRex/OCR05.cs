/*
 * Holds form script hooks that either toggle two buttons on OCR02SPEC or veto an action by showing
 * a message and setting the shared result to false. A00 and A03 both route to ShowHideButtons, so
 * the buttons follow the contractor field from either entry point. A04 blocks when the year combo
 * holds ".", A06 and A11 block edit and delete when icolor is empty, and A09 blocks a contractor
 * change once spec rows reference the record.
 */
using System.Windows;
using QualaTro.Algor;

// ReSharper disable CheckNamespace
namespace QualaTro.Algor.M1.LantaRex {
// ReSharper restore CheckNamespace
    public class OCR05 : AlgorBase {

        #region KIOSK Skrypt-kasa


        public void A00() {

            ShowHideButtons();

        }


        #endregion KIOSK Skrypt-kasa


        #region FORM Skrypt-naF_Formie


        public void A03() {

            ShowHideButtons();

        }

        private void ShowHideButtons() {
            // ReadField returns values in the order of the requested names, so index 0 is the
            // contractor.
            dynamic kontr = ReadField(new[] {"id_kontr_perso"})[0];
            dynamic status = !IsEmpty(kontr) && kontr == 8; // no contractor (an empty list) is not group 8

            // Both buttons get the same flag: contractor 8 passes true to each call, and
            // contractor 5 passes false.
            HideButton("OCR02SPEC", "BOCR02SPECDRUKW", status);
            HideButton("OCR02SPEC", "BOCR02SPECDRUKWK", status);
        }

        #endregion FORM Skrypt-naF_Formie


        #region KASA Skrypt-przyp-przycisk


        #endregion KASA Skrypt-przyp-przycisk


        #region KIOSK Skrypt-assert


        #endregion KIOSK Skrypt-assert


        #region KIOSK Skrypt-pre


        public void A04() {

            // The combo is read fresh from the OCR05_rok_kal item on each call, and only the exact
            // value "." vetoes.
            combo = GetToolStripValue("OCR05", "OCR05_rok_kal");

            if (combo == ".")
            {
                ShowM("Nie można dodawać wydania towaru. Najpierw wybierz właściwy rok", "Komunikat", 0, 2);
                // Setting result to false is how a hook vetoes; on the other path result is left
                // untouched.
                result = false;
            }

        }


        #endregion KIOSK Skrypt-pre


        #region KOLUMNA Skrypt-ColBeforeSave


        #endregion KOLUMNA Skrypt-ColBeforeSave


        #region RAP Skrypt-DWierszBefore


        #endregion RAP Skrypt-DWierszBefore


        #region KASA Skrypt-okno


        #endregion KASA Skrypt-okno

        #region KOLUMNA Skrypt-ssuuzzoo

        public void A06() {

            DN = ReadField(new[] { "icolor" });
            // An empty icolor vetoes editing, and A11 repeats this check before delete.
            if (IsEmpty(DN[0]))
            {
                ShowM("Wydanie towaru zatwierdzone - nie można poprawiać", "Ocynkowania", 0, 2);
                result = false;
            }

        }

        #endregion KOLUMNA Skrypt-ssuuzzoo


        #region KASA Skrypt-przyp


        #endregion KASA Skrypt-przyp


        #region KOLUMNA Skrypt-unst_col


        #endregion KOLUMNA Skrypt-unst_col


        #region KOLUMNA Skrypt-clicol_dosql


        public void A09() {

            T = ReadField(new[] { "id_kontr_perso", "id" });

            T1 = ReadFieldOld(new[] { "id_kontr_perso" });

            // The static Equals treats two nulls as equal, so going from null to a value counts as
            // a change.
            if (!Equals(T[0], T1[0]))
            {
                SqlSetCommand(" SELECT exists ( select 1 from ocynk.oc_wydanie_spec where id_oc_wydanie = :_id_oc_wydanie )", 0);
                // T[1] is the record id, bound as long for :_id_oc_wydanie.
                SqlAddParameterT<long>("_id_oc_wydanie", T[1]);
                SqlOpenQuery(0, null);
                TBloka = ReadSelect(0);
                // EXISTS yields a single boolean, so TBloka[0] is true when at least one spec row
                // exists.
                if (TBloka[0] == true)
                {
                    ShowM("Zmiana kontrahenta niemożliwa  - są już odnotowane wydane pozycje", "Ocynkownia", 0, 2);
                    result = false;
                }
            }

        }


        #endregion KOLUMNA Skrypt-clicol_dosql


        #region KOLUMNA Skrypt-clicol-


        #endregion KOLUMNA Skrypt-clicol-


        #region KOLUMNA Skrypt-del_beforedel


        public void A11() {

            DN = ReadField(new[] { "icolor" });

            if (IsEmpty(DN[0]))
            {
                ShowM("Wydanie towaru zatwierdzone - nie można kasować", "Ocynkowania", 0, 2);
                result = false;
            }

        }


        #endregion KOLUMNA Skrypt-del_beforedel


    }

}
