/*
 * A10 first aligns the invoice header's id_sl_sd and koszty with its posting rule and refreshes
 * the ZR01 grid. It then handles the warehouse document for the current invoice line. A line that
 * already has a warehouse document goes to mg.mg_faz_pz_dodaj. An unlinked line that is flagged
 * and has a warehouse and a document type can, once the user confirms, get a new mg_velsavik row
 * that is linked back to it. The arrays DN, TPz, TFaz and the like are filled positionally by the
 * Read calls, so their indexes follow the column order in those calls.
 */
using System;

namespace QualaTro.Algor.F1.AvZakup;

public partial class ZAR01SPEC : AlgorBase
{
    public void A10()
    {
        // DN holds ldekr at index 0 and id_ks_faz at index 1; DN1 holds ksiegi, id_ks_rejestry and
        // rok at indexes 0 to 2.
        DN = (object[])ReadField("ldekr", "id_ks_faz", "rok", "kwotaw", "k_vatw", "kurs", "id_ks_waluta");
        DN1 = (object[])ReadFieldMaster("ksiegi", "id_ks_rejestry", "rok", "id");
        // Without a posting code the header is left alone, but the grid is still refreshed below
        // using DN[1].
        if (!IsEmpty(DN[0]))
        {
            // The sd value comes from the first dekre row for this ldekr in module Z whose tdekr
            // pattern matches the register name, falling back to the register's own sd. If no
            // sl_sd row matches, x is empty and nothing is updated. The final condition writes
            // only when id_sl_sd or koszty actually differ.
            s_update = @"
			
				Update ks_faz set id_sl_sd=x.id,
	 						        koszty=coalesce(x.koszty,false)
						from (
								select id,koszty
								from sl_sd
								where sd=(select coalesce(sd,(select sd from ks_rejestry where id=:_id_ks_rejestry))
									 	 from  dekre
			  								 where ldekr=:_ldekr and modul='Z'
												and ( select rejestr from ks_rejestry where id=:_id_ks_rejestry)~('^'||tdekr||'$')
										  limit 1
									  	)
			 								  and rok=:_rok and ksiegi=:_ksiegi
								 ) x
							where ks_faz.id=:_id_ks_faz and (coalesce(ks_faz.id_sl_sd,0)<>coalesce(x.id,0) or  coalesce(ks_faz.koszty,false)<>coalesce(x.koszty,false))
						";
            SqlSetCommand(s_update);
            SqlAddParameter("_rok", DN1[2]);
            SqlAddParameter("_id_ks_faz", DN[1]);
            SqlAddParameter("_ldekr", DN[0]);
            SqlAddParameter("_ksiegi", DN1[0]);
            SqlAddParameter("_id_ks_rejestry", DN1[1]);
            SqlOpenDml();
        }
        GridRefresh("ZR01", DN[1]);
        // TPz indexes are 0 line id, 1 roz_pz flag, 2 warehouse, 3 document type, 4 linked
        // warehouse document, 5 invoice id.
        TPz = (object[])ReadField2("id", "roz_pz", "id_mg_magazyny", "id_mg_dowody", "id_mg_velsavik", "id_ks_faz");
        dynamic as1 = ReadField("id_na_zlec_naprawy", "id_zallelor_slurz");
        TFzG = (object[])ReadFieldMaster("id_ks_rejestry", "lp_rej");
        opis = "";
        // opis stays empty when the header has no register or the register is not found; register
        // FZ with lp_rej 12 gives "FZ / 12".
        if (!IsEmpty(TFzG[0]))
        {
            SqlSetCommand(@" SELECT rejestr FROM ks_rejestry WHERE id = :id_rej ");
            SqlAddParameter("id_rej", TFzG[0]);
            SqlOpenQuery();
            TRej = (object[])ReadSelect();
            if (IsSelect)
            {
                opis = TRej[0] + " / " + TFzG[1];
            }
        }

        // This branch and the creation branch below cannot both run, because creation requires
        // TPz[4] to be zero.
        if (TPz[4] != 0)
        {
            SqlSetCommand(@" SELECT mg.mg_faz_pz_dodaj(:id_faz_poz::bigint,:id_velsavik::bigint,1::smallint)");
            SqlAddParameterT<long>("id_faz_poz", TPz[0]);
            SqlAddParameterT<long>("id_velsavik", TPz[4]);
            SqlOpenDml();
        }

        // _1 becomes 1 only when roz_pz is set, warehouse and document type are positive, and no
        // warehouse document is linked yet.
        int _1 = 0;
        if (TPz[1])
        {
            if (TPz[2] > 0)
            {
                if (TPz[3] > 0)
                {
                    if (TPz[4] == 0)
                    {
                        _1 = 1;
                    }
                }
            }
        }

        if (_1 == 1)
        {
            tn = ShowM("Czy założyć nowy dokument magazynowy?", "Faktury zakupu", 4, 1);
            // Only a ShowM result of 6 continues; any other answer leaves the line unchanged.
            if (tn == 6)
            {
                // Reserve the id up front so the same value can be written into mg_velsavik and then
                // into ks_faz_poz.id_mg_velsavik.
                SqlSetCommand(@" SELECT nextval('mg_velsavik_id_seq') ");
                SqlOpenQuery();
                TVelsavikId = (object[])ReadSelect();
                SqlSetCommand(@" SELECT id, zlepr, id_kontr_perso, d_wplywu FROM ks_faz WHERE id = :id_f ");
                SqlAddParameter("id_f", TPz[5]);
                SqlOpenQuery();
                TFaz = (object[])ReadSelect();
                // The prompt defaults to the invoice's d_wplywu. Cancel or an empty value returns
                // before any row is written.
                dynamic do1 = MyInputBox(
                    "DateTimePicker",
                    "Wprowadź datę dokumentu magazynowego.",
                    ToString(TFaz[3]),
                    ""
                );
                if (do1 == "Cancel" || IsEmpty(do1))
                {
                    ShowM("Dodawanie anulowane!", "Faktury zakupu");
                    return;
                }

                // Counts the books open for the calendar year and month of the chosen date.
                s1 = @"SELECT max(ksiegi),count(*) FROM ksiegi_modul(1::int8,'F1'::text)
					x(rok_kal integer,mc_kal integer,rok integer,
					mc integer,active_ksiegi integer,
						edycja integer,ksiegi integer,
						lp integer,naz text)
						where rok_kal=:r_k and mc_kal=:m_k
						";
                SqlSetCommand(s1);
                SqlAddParameterT<short>("r_k", Year(ToString(do1)));
                SqlAddParameterT<short>("m_k", Month(ToString(do1)));
                SqlOpenQuery();
                TKsi = (object[])ReadSelect();
                // A book number is taken from the query only when exactly one matches; zero or
                // several matches fall back to this.ksiegi.
                if (IsSelect)
                {
                    if (TKsi[1] == 1)
                    {
                        _ksi = TKsi[0];
                    }
                    else
                    {
                        _ksi = this.ksiegi;
                    }
                }
                else
                {
                    _ksi = this.ksiegi;
                }

                // Converts the calendar month into the M1 accounting year and month for that book.
                // These feed RMArchiw and the rok and mc columns, while rok_kal and mc_kal keep
                // the calendar values.
                SqlSetCommand(
                    @" SELECT modulf1.rmkal_rm_r(:r_k::int2,:m_k::int2, 'M1'::varchar,:_ksi::int2)::int2 "
                );
                SqlAddParameterT<short>("r_k", Year(ToString(do1)));
                SqlAddParameterT<short>("m_k", Month(ToString(do1)));
                SqlAddParameterT<short>("_ksi", _ksi);
                SqlOpenQuery();
                TRok = (object[])ReadSelect();
                SqlSetCommand(
                    @" SELECT modulf1.rmkal_rm_m(:r_k::int2,:m_k::int2, 'M1'::varchar,:_ksi::int2)::int2 "
                );
                SqlAddParameterT<short>("r_k", Year(ToString(do1)));
                SqlAddParameterT<short>("m_k", Month(ToString(do1)));
                SqlAddParameterT<short>("_ksi", _ksi);
                SqlOpenQuery();
                TMc = (object[])ReadSelect();
                TN = RMArchiw("M1", ToInt(TRok[0]), ToInt(TMc[0]));
                // A blocked warehouse month stops the process before the insert.
                if (TN)
                {
                    ShowM("Dodanie dokumentu niemożliwe!!! \nData " + ToString(do1) + " jest z miesiąca zablokowanego na magazynie. Zmień datę", "Magazyn", 0, 2);
                    return;
                }

                // The id_velsavik parameter carries TPz[3], the mg_dowody id, and is also used to
                // copy opera from that document type.
                s1 = @"
				INSERT INTO mg_velsavik (id, id_mg_magazyny, id_mg_dowody, rok, mc, rok_kal, mc_kal,
				data,id_ks_faz,opera,zlepr,id_kontr_perso,opis,id_na_zlec_naprawy,id_zallelor_slurz)
				VALUES (:id_d,:id_m,:id_velsavik,:r,:m,:r_k,:m_k,:dat,:id_faz,(SELECT opera from mg_dowody WHERE id = :id_velsavik),
				:zlep, :id_k_p, :_opis,:_id_na_zlec_naprawy,:_id_zallelor_slurz);
			";
                SqlSetCommand(s1);
                SqlAddParameter("id_d", TVelsavikId[0]);
                SqlAddParameter("id_m", TPz[2]);
                SqlAddParameter("id_velsavik", TPz[3]);
                SqlAddParameter("r", TRok[0]);
                SqlAddParameter("m", TMc[0]);
                SqlAddParameterT<short>("r_k", Year(ToString(do1)));
                SqlAddParameterT<short>("m_k", Month(ToString(do1)));
                SqlAddParameterT<DateTime>("dat", do1);
                SqlAddParameter("id_faz", TPz[5]);
                SqlAddParameter("zlep", TFaz[1]);
                SqlAddParameter("id_k_p", TFaz[2]);
                SqlAddParameterT<string>(":_opis", opis);
                SqlAddParameterT<int>(":_id_na_zlec_naprawy", as1[0]);
                SqlAddParameterT<int>(":_id_zallelor_slurz", as1[1]);
                SqlOpenDml();
                // Linking the line back sets id_mg_velsavik, so on the next run TPz[4] is non-zero
                // and the user is not offered a second document.
                SqlSetCommand(
                    @" UPDATE ks_faz_poz SET id_mg_velsavik = :id_d WHERE id = :i "
                );
                SqlAddParameter("id_d", TVelsavikId[0]);
                SqlAddParameter("i", TPz[0]);
                SqlOpenDml();
                GridRefresh("ZAR01SPEC", TPz[0]);
            }
        }
    }
}
