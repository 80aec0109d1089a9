namespace QualaTro.Algor.M1.LantaRex {
    public class OCR02 : AlgorBase {
        /// <summary>
        /// Sets the four extra buttons of OCR02SPEC from the contractor read from id_kontr_perso;
        /// group 8 passes false for BOCR02SPECK, BOC_PACZKA and BOCR02SPECDRUKWK and true for
        /// BOCR02SPECDRUKW, and every other value passes the reverse flags.
        /// </summary>
        public void A00() {

            /*----blokada przyciskow dodatkowych na potrzeby pracownikow produkcji--*/
            Gr =  ReadField("id_kontr_perso");
            if (IsEmpty(Gr[0])) Gr[0] = 0L; // no contractor (an empty list) is not group 8
            if(Gr[0]==8)
{
    HideButton("OCR02SPEC", "BOCR02SPECK", false);
    HideButton("OCR02SPEC", "BOC_PACZKA", false);
}
            else
            {
    HideButton("OCR02SPEC", "BOCR02SPECK", true);
    HideButton("OCR02SPEC", "BOC_PACZKA", true);
            }

            HideButton("OCR02SPEC", "BOCR02SPECDRUKW", Gr[0] == 8);
            HideButton("OCR02SPEC", "BOCR02SPECDRUKWK", Gr[0] != 8);
/*--------------------------koniec blokowania przyciskow ---------------------------*/

    }

        /// <summary>
        /// Repeats A00 line for line, so any change to these button rules has to be made in both
        /// methods.
        /// </summary>
        public void A03() {
        /*----blokada przyciskow dodatkowych na potrzeby pracownikow produkcji--*/
            Gr =  ReadField("id_kontr_perso");
            if (IsEmpty(Gr[0])) Gr[0] = 0L; // no contractor (an empty list) is not group 8
            if(Gr[0]==8)
{
    HideButton("OCR02SPEC", "BOCR02SPECK", false);
    HideButton("OCR02SPEC", "BOC_PACZKA", false);
}
            else
            {
    HideButton("OCR02SPEC", "BOCR02SPECK", true);
    HideButton("OCR02SPEC", "BOC_PACZKA", true);
            }

            HideButton("OCR02SPEC", "BOCR02SPECDRUKW", Gr[0] == 8);
            HideButton("OCR02SPEC", "BOCR02SPECDRUKWK", Gr[0] != 8);
/*--------------------------koniec blokowania przyciskow ---------------------------*/

    }

        public void A04() {
            combo = GetToolStripValue("OCR02", "OCR02_rok_kal");
            // A toolstrip year value of "." stops the action with result false, and any other
            // value leaves result untouched.
            if (combo == ".") {
                ShowM("Nie można dodawać przyjęcia towaru. Najpierw wybierz właściwy rok.", "Komunikat", 0, 2);
                result = false;
            }
        }

        public void A06() {
           DN = ReadField("icolor");
           // An empty icolor is treated as the approved state named in the message, so editing is
           // refused by setting result to false.
           if (IsEmpty(DN[0])) {
                ShowM("Przyjęcie towaru zatwierdzone - nie można poprawiać", "Ocynkowania", 0, 2);
                result = false;
            }

        }

        public void A09() {

        }

        public void A10() {
            T = ReadField("id_kontr_perso");
            // The contractor id is cast to bigint in SQL, and the first returned value is shown as
            // HTML in an 800 by 600 window only when it is not an empty string.
            SqlSetCommand(" SELECT ocynk.pz_monit( :_id_kontr_perso :: bigint)");
            SqlAddParameterT<long>("_id_kontr_perso", T[0]);
            SqlOpenQuery();
            KOM = ReadSelect();
            if (KOM[0] != "") {
            ShowHtml(800, 600, "Monit", KOM[0]);
            }
         }

        public void A11() {
            DN = ReadField("icolor", "id_kr_wysylki", "id");
            // The return keeps an approved receipt away from the deletion below.
            if (IsEmpty(DN[0])) {
                ShowM("Przyjęcie towaru zatwierdzone - nie można kasować", "Ocynkowania", 0, 2);
                result = false;
                return;
            }

           // Only a receipt linked to a shipment (non-empty id_kr_wysylki) is deleted here, and
           // only after the prompt returns 6; otherwise nothing runs and result stays as it was.
           if (!IsEmpty(DN[1])) {
                this.k = ShowM("Przyjęcie towaru z wysyłki - czy na pewno skasować ? ?", "Ocynkownia", 4, 1);
                    if (k == 6) {
                        // Detail rows are deleted before the header they point to by
                        // id_oc_przyjecie, and then the shipment row has its data_pz and osoba_pz
                        // cleared.
                        s = @"
                            DELETE FROM ocynk.oc_przyjecie_spec WHERE id_oc_przyjecie = :_id_oc_przyjecie;  
                            DELETE FROM ocynk.oc_przyjecie WHERE id = :_id_oc_przyjecie; 
                            UPDATE dane.kra_to_dki_wysylki SET data_pz = null, osoba_pz = null WHERE id = :_id_kr_wysylki;
                        ";
                        SqlSetCommand(s);
                        SqlAddParameterT<long>("_id_kr_wysylki", DN[1]);
                        SqlAddParameterT<long>("_id_oc_przyjecie", DN[2]);
                        SqlOpenDml();
                    }
            }
            
        }
    }
}
