/*
 * Defines checks and follow-up actions for correction invoices on sales records, with each method
 * reading values from the master or current record, querying the database and either allowing the
 * step or setting result to false after a message. They share the T, TK, TG and TNB arrays, so
 * each method fills the array it needs before reading it. A04 can reset the master's accounting
 * entries; A10 records the link between the two invoices; A05 and A12 only refresh the SR01
 * counters.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.LorriNix
{
    public class SR01KOR: AlgorBase
    {
        public void A04()
        {
            // Index order follows the field list: T[0] is rodzaj, T[1] is id, T[2] is lp_dz.
            this.T = ((object[])(base.ReadFieldMaster(new string[] {
        "rodzaj",
        "id",
        "lp_dz"
    })));
            // A master that already has a journal number blocks adding at once, before its type is
            // looked at.
            if (this.IsEmpty(this.T[2]))
            {
            }
            else
            {
                this.ShowM("Nie można dodać rekordu do faktury, która ma  lp dziennika", "Sprzedaż", 0, 3);
                this.result = false;
                return;
            }

            // If the type is already K, result is left as it was and adding may go on.
            if ((this.T[0] != "K"))
            {
                // Only answer code 6 leads to the update; any other answer falls through to result
                // = false.
                if ((this.ShowM("Przed dodaniem faktury korygowanej trzeba zmienić pole 'Rodzaj faktury' na <K Faktura korekta>\r\n Czy zmienić  ten rodzaj teraz ?", "Sprzedaż", 4, 1) == 6))
                {
                    // The "lp_dz is null" filter repeats the earlier check inside the database,
                    // and the function call with the same id runs in the same command right after
                    // the type change.
                    this.SqlSetCommand(" update mg_sprzedaz set rodzaj=\u0027K\u0027 where id=:id  and lp_dz is null; select mg.faktura_dekretuj_anuluj(:id::bigint);  ", 0);
                    this.SqlAddParameterT<long>("id", this.T[1]);
                    this.SqlOpenDml();
                    this.GridRefreshMyForm("SR01", this.T[1]);
                    this.GridRefreshMyForm("SR01DEK");
                    // Returns without setting result to false, after both grids have been
                    // refreshed.
                    return;
                }

                this.result = false;
            }

        }

        public void A05()
        {
            this.RefreshCounters("SR01");
        }

        public void A06()
        {
            this.T = ((object[])(base.ReadFieldMaster(new string[] {
        "id"
    })));
            // Counts item rows joined to this sale; any count above zero blocks editing.
            this.s1 =
            @"
                  	SELECT count(*)
            		FROM mg_velsavik_pozycje poz
            		LEFT JOIN mg_velsavik velsavik ON velsavik.id=poz.id_mg_velsavik
            		LEFT JOIN mg_sprzedaz sprz ON sprz.id=velsavik.id_mg_sprzedaz
            		WHERE sprz.id=:id_sprz
               	";
            this.SqlSetCommand(this.s1);
            this.SqlAddParameter("id_sprz", this.T[0]);
            this.SqlOpenQuery(0);
            this.TK = ((object[])(base.ReadSelect(0)));
            if ((this.TK[0] > 0))
            {
                this.ShowM("Nie można poprawiać rekordu.\n Są już wystawione pozycje faktury korekty!", "Sprzedaż", 0, 3);
                this.result = false;
            }

        }

   
        public void A09()
        {
            this.TG = ((object[])(base.ReadFieldMaster(new string[] {
        "netto_brutto"
    })));
            this.TK = ((object[])(base.ReadField(new string[] {
        "id_mg_sprzedaz_kor",
        "korekta_formalne",
        "bylo_formalne",
        "jest_formalne",
        "powod_formalne"
    })));
            // Looks up netto_brutto on the corrected invoice, whose id is in TK[0].
            this.SqlSetCommand(" SELECT netto_brutto FROM mg_sprzedaz WHERE id=:id_sprz ", 0);
            this.SqlAddParameterT<long>("id_sprz", this.TK[0]);
            this.SqlOpenQuery(0);
            this.TNB = ((object[])(base.ReadSelect(0)));
            // With no matching row, the corrected invoice is treated as net ("N"), so a gross
            // master would then fail the comparison below.
            if ((this.IsSelect == false))
            {
                this.TNB = this.Tabl(new object[] {
            "N"});
            }

            // f and e only turn the N/other codes into words for the message.
            this.f = ((this.TG[0] == "N") ? "netta" : "brutta");
            string e;
            if ((this.TNB[0] == "N"))
            {
                e = "netta";
            }
            else
            {
                e = "brutta";
            }

            if ((this.TG[0] != this.TNB[0]))
            {
                this.ShowM((((("Faktura korygowana była liczona z " + this.ToString(e)) 
                                + ",\n faktura korygująca jest wystawiona z ") 
                                + this.ToString(this.f)) 
                                + "\n Popraw !"), "Sprzedaż", 0, 3);
                this.result = false;
            }

            // A missing korekta_formalne counts as false; when it is true, an empty value in any
            // of the three text fields fails the check.
            if ((this.Coalesce(this.TK[1], false) && (this.IsEmpty(this.TK[2]) || this.IsEmpty(this.TK[3]) || this.IsEmpty(this.TK[4]))))
            {
                this.ShowM("Przy zaznaczeniu parametru Zmiany formalne - należy uzupełnić  trzy pola: BYŁO, WINNO BYć i POWÓD \n\n UWAGA ! Przy tego typu korekcie nie trzeba  dodawać dokumentu i pozycji dokumentu magazynowego", "Sprzedaż", 0, 3);
                this.result = false;
            }

        }

        public void A10()
        {
            this.TK = ((object[])(base.ReadField(new string[] {
        "id_mg_sprzedaz_kor",
        "id_mg_sprzedaz"
    })));
            // Passes the correcting id as a long, while the corrected id is passed without a
            // declared type.
            this.SqlSetCommand(" SELECT mg.mg_spzedaz_kor_d_sprz(:id_sprz_kor::bigint,:id_sprz::bigint) ", 0);
            this.SqlAddParameterT<long>("id_sprz_kor", this.TK[0]);
            this.SqlAddParameter("id_sprz", this.TK[1]);
            this.SqlOpenDml();
            this.GridRefresh("SR01", this.TK[1]);
            this.RefreshCounters("SR01");
        }

        public void A11()
        {
            this.T = ((object[])(base.ReadFieldMaster(new string[] {
        "id"
    })));
            // Same count as in A06, here used to block deleting.
            this.s1 =
            @"
                  	SELECT count(*)
            		FROM mg_velsavik_pozycje poz
            		LEFT JOIN mg_velsavik velsavik ON velsavik.id=poz.id_mg_velsavik
            		LEFT JOIN mg_sprzedaz sprz ON sprz.id=velsavik.id_mg_sprzedaz
            		WHERE sprz.id=:id_sprz
               	";
            this.SqlSetCommand(this.s1);
            this.SqlAddParameter("id_sprz", this.T[0]);
            this.SqlOpenQuery(0);
            this.TK = ((object[])(base.ReadSelect(0)));
            if ((this.TK[0] > 0))
            {
                this.ShowM("Nie można usuwać rekordu.\n Są już wystawione pozycje faktury korekty!", "Sprzedaż", 0, 3);
                this.result = false;
            }
        }

        public void A12()
        {
            this.RefreshCounters("SR01");
        }
    }

}
