/*
 * Form event handlers backed by SQL lookups. On load, a user whose is_service flag is not true
 * gets the BWR01SERWIS button hidden. The popraw_numer flag is cleared at load and lets later
 * edits skip the second-password prompt. Before an insert, a server function checks the record.
 * The delete handlers compare the record's rok/mc with the current period. A37 chooses the barcode
 * printer for BWR01DRUK.
 */
using System;

namespace QualaTro.Algor.W1.AvWyposazenie
{
    public class WR01 : AlgorBase       
    {      
        /// <summary>
        /// Set to true in A09 once Haslo2 succeeds, so further inventory-number changes skip the
        /// prompt until A00 runs again.
        /// </summary>
        private dynamic popraw_numer; 

        public void A00() // FormLoad
        {
            SqlSetCommand(" SELECT coalesce(iksys.parametry('VIEWER_WR01'::text),'')");
            SqlOpenQuery(1);
            Object[] sel = ReadSelect(1);
            // czy service
            SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ");
            SqlOpenQuery(0);
            OS = (Object[])ReadSelect(0);
            // The coalesce turns a NULL is_service into false, so only users whose flag is true
            // keep the service button.
            if (!OS[0])
            {
                HideButton("BWR01SERWIS",true);
            }

            popraw_numer = false;
        }

        public void A04() // BtToolstripAdd_PodstawowaClick
        {
            rk = GetToolStripValue("WR01", "WR01_id_wp_rejestry");
            if (ToString(rk) == ".")
            {
                ShowM("Przed dodaniem rekordu wybierz rejestr", "Komunikat", 0, 2);
                // Setting result to false tells the caller not to go ahead with the add when no
                // register is selected.
                result = false;
            }
        }

        public void A06() // BeforeDeleteRecord
        {
            r = rok;
            m = mc;
            TRm = (Object[])ReadField("rok", "mc");
        }

        public void A09() // RekordAntecedentInsert
        {
            T = (Object[])ReadField("id_ks_faz");
            if (!IsEmpty(T[0]))
            { // sprawdzenie funkcji
                SqlSetCommand(" SELECT wyp.valid_insert(:idfaz::bigint ) ");
                SqlAddParameterT<long>( "idfaz", T[0] );
                SqlOpenQuery(0);
                KOM = (Object[])ReadSelect(0);
                // Any text returned by valid_insert is only shown. The result is left unchanged.
                if (!IsEmpty(KOM[0]))
                {
                    ShowM(KOM[0], "Wyposażenie", 0, 2);
                }
            }

            if (idfirm == "WPK")
            {
                T1 = (Object[])ReadField("nr_inw");
                T2 = ReadFieldOld("nr_inw");
                // Changing an existing number, such as 12 to 13, asks for the password. Setting a
                // number where the old one was empty does not.
                if ((popraw_numer == false) && (!IsEmpty(T2[0])) && (!Equals(T1[0], T2[0])))
                {
                    ShowM("Zmiana numeru inwentarzowego wymaga drugiego hasła", "Komunikat", 0, 2);
                    b = Haslo2();
                    if (b)
                        popraw_numer = true;
                    else
                        result = false;
                }
            }
        }

        public void A11() // Przed usunieciem
        {
            r = rok;
            m = mc;
            TRm = (Object[])ReadField("rok", "mc");
            // A mismatch in either field shows the message. For example, a record from month 5
            // checked in month 6 of the same year.
            if (r != TRm[0] || m != TRm[1])
            {
                ShowM("Kasować można tylko w miesiącu wprowadzenia!", "Wyposażenie", 0, 3);
            }
        }

        public void A37() // Po varach
        {
            // wydruk z drukarki wskazanej
            SqlSetCommand(" SELECT drukarka FROM kody_kreskowe WHERE algorytm='BWR01DRUK' ORDER BY coalesce(user_name,'')=current_user DESC LIMIT 1");
            SqlOpenQuery(0);
            PAR = (Object[])ReadSelect(0);
            // With no row found, PAR becomes a one-element array holding an empty value, so the
            // IsEmpty check below skips choosing a printer.
            if (!IsSelect)
            {
                PAR = Tabl("");
            }
            if (!IsEmpty(PAR[0]))
            {
                raportDruk = "BWR01DRUK";
                drukarkaName = PAR[0];
            }
        }
    }
}
