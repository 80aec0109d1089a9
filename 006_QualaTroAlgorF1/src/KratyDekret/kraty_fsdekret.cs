/*
 * Posts the sales invoices in kraty_faktury for the year and month in rok and mc as accounting
 * documents, starting from a date the user picks. A00 asks for the date, looks up the S71 and S76
 * entries of sl_sd and passes each to A01, then prepares the header and posting INSERT texts in
 * s_velsavik and s_dekret. It reads the grouped invoice rows and runs a control break over them.
 * A02 opens a document when the register or document number changes, A03 handles every row, and
 * A20 plus modulf1.zsz_ks_velsavik close the document whose id is in TVelsavikId. These methods
 * share state through fields, not arguments.
 */
namespace QualaTro.Algor.F1.KratyDekret
{
    public partial class KRATY_FSDEKRET : AlgorBase
    {
        /// <summary>
        /// Drives the whole run and returns before touching the database if the date dialog is
        /// cancelled or left empty.
        /// </summary>
        public void A00()
        {
            // The picker is pre-filled with Data() as text, and the answer comes back as a string
            // in which "Cancel" means the user backed out.
            data = MyInputBox("DateTimePicker", "Zadekretować faktury od dnia :",
            ToString(Data()), ""
        );

            if (data == "Cancel")
                return;
            if (IsEmpty(data))
                return;

            // From here on data holds a DateTime, which is later bound to :d_od.
            data = ToDateTime(data);

            // The S71 and S76 lookups run the same query with a different sd code. A01 runs only
            // when a row is found, with id_sl_sd set to that row's id, so a year without the entry
            // skips it.
            SqlSetCommand("SELECT id from sl_sd where rok=:rok and sd=:sd ");
            SqlAddParameter("rok", rok);
            SqlAddParameter("sd", "S71");
            SqlOpenQuery();
            // The first column of the row read is the id, and IsSelect tells whether a row came
            // back.
            TID_SD = ((object[])ReadSelect());
            if (IsSelect)
            {
                id_sl_sd = TID_SD[0];
                A01();
            }
            SqlSetCommand("SELECT id from sl_sd where rok=:rok and sd=:sd ");
            SqlAddParameter("rok", rok);
            SqlAddParameter("sd", "S76");
            SqlOpenQuery();
            TID_SD = ((object[])ReadSelect());
            if (IsSelect)
            {
                id_sl_sd = TID_SD[0];
                A01();
            }
            // Header insert, kept as text for the other methods. rok and mc fill both the booking
            // and the calendar period, status is fixed at 1 and the branch is the first ks_oddzial
            // row.
            s_velsavik = (
@" INSERT INTO ks_velsavik  ( id,         ksiegi, rok, mc, rok_kal,mc_kal, id_sl_sd, d_dowodu, term_p, d_vat, d_sprzedazy,nr_dowodu, opis, zlepr, id_kontr_perso, koszty, status, lporz, id_ks_oddzial,         icolor,id_ks_umowy)
             	 	  	        VALUES (:id_ks_velsavik, :ksiegi,:rok,:mc,:rok, :mc,:id_sl_sd,:d_dowodu,:term_p,:d_vat,:d_sprzedazy,:nr_dowodu,:opis,:zlepr,:id_kontr_perso,:koszty, 1,      0,	(SELECT id from ks_oddzial LIMIT 1),11,:id_ks_umowy)
                     ");
            // Posting insert, one row per document line, linked to its header by :id_ks_velsavik
            // and ordered by :lporz.
            s_dekret = (
@" INSERT INTO ks_dekret ( id_ks_velsavik, lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, term_p, d_vat, d_sprzedazy, nr_dowodu, opis, zlepr, id_kontr_perso, id_ks_umowy )
            		  		      VALUES(:id_ks_velsavik,:lporz,:opera,:rok,:ksiegi,:konto,:kwota,:d_dowodu,:term_p,:d_vat,:d_sprzedazy,:nr_dowodu,:opis,:zlepr,:id_kontr_perso,:id_ks_umowy )
                  ");
            // Lines of one invoice that share accounts, rate and contract collapse into one row
            // with summed amounts. For example, take a line with neither oferta nor wcisk_zgrz
            // where rok_zlec is 2023, which gives its fourth character '3'. zlecenie 57 pads to
            // '0057', a null zlec_pp gives '01', a null kat_priorytet gives '02' and a null
            // nr_stvat gives '00', so konto is '70130057010200'. VAT is
            // round(wartosc*st_vat_n/100,2), so 1000.00 at 23 gives 230.00. Rates 'nd' and 'zw'
            // report stawka '00'.
            s1 = (
@"
            select nr_fakt, rok_kal, mc_kal, id_sl_sd, koszty, nr_dowodu, d_dowodu, d_sprzedazy, d_vat, term_p, opis,
                   zlepr, id_kontr_perso, konto, sum(kwota_sprz) as kwota_sprz, sum(kwota_vat) as kwota_vat,
                   stawka, nr_kontr, zaliczka, sum(kwota_zal) as kwota_zal, sum(kwota_zal_vat) as kwota_zal_vat,
                   sum(kwota_koszt) as kwota_koszt, konto71, konto60, zlecenie, kat_priorytet, id_ks_umowy
            from (
            select nr_fakt, rok_kal, mc_kal,
                          coalesce(id_sl_sd,0) as id_sl_sd, sd.koszty,
                          nr_fakt::text||'/'||zlecenie||'/'||rok_fakt as nr_dowodu,
                          data_wyst as d_dowodu, data_sprz as d_sprzedazy, data_sprz as d_vat, term_plat as term_p,
                          'sprzedaż'::character(40) as opis, zlepr, id_kontr_perso,
            
            
                          case when nr_wyr_got=709 then '709304'||lpad(coalesce(kat_priorytet,'02'),2,'0')||lpad(coalesce(vat.nr_stvat,'22'),2,'0')
                               when nr_wyr_got=730 then '730'||lpad(coalesce(kat_priorytet,'02'),2,'0')||lpad(coalesce(vat.nr_stvat,'22'),2,'0')
                               when nr_wyr_got=740 then '740'||lpad(coalesce(kat_priorytet,'02'),2,'0')||lpad(coalesce(vat.nr_stvat,'22'),2,'0')
                               when oferta then case when wcisk_zgrz then '703'||substring(coalesce(rok_zlec,rok_fakt,rok_kal)::text,4,1)||lpad(coalesce(nr_wyr_got,0)::text,4,'0')||lpad(coalesce(zlec_pp,1)::text,2,'0')||lpad(coalesce(kat_priorytet,'02'),2,'0')||lpad(coalesce(vat.nr_stvat,'1'),2,'0')
                                                                     else '701'||substring(coalesce(rok_zlec,rok_fakt,rok_kal)::text,4,1)||lpad(coalesce(nr_wyr_got,0)::text,4,'0')||lpad(coalesce(zlec_pp,1)::text,2,'0')||lpad(coalesce(kat_priorytet,'02'),2,'0')||lpad(coalesce(vat.nr_stvat,'1'),2,'0')
                                                end
                               else             case when wcisk_zgrz then '703'||substring(coalesce(rok_zlec,rok_fakt,rok_kal)::text,4,1)||lpad(coalesce(zlecenie,0)::text,4,'0')||lpad(coalesce(zlec_pp,1)::text,2,'0')||lpad(coalesce(kat_priorytet,'02'),2,'0')||lpad(coalesce(vat.nr_stvat,'0'),2,'0')
                                                                     else '701'||substring(coalesce(rok_zlec,rok_fakt,rok_kal)::text,4,1)||lpad(coalesce(zlecenie,0)::text,4,'0')||lpad(coalesce(zlec_pp,1)::text,2,'0')||lpad(coalesce(kat_priorytet,'02'),2,'0')||lpad(coalesce(vat.nr_stvat,'0'),2,'0')
                                                end
                          end as konto,
            
                          coalesce(wartosc,0.00) as kwota_sprz,
                          coalesce(round(wartosc*vat.st_vat_n/100,2),0.00) as kwota_vat,
                          case when vat.st_vat='nd' then '00'
                               when vat.st_vat='zw' then '00'
                               else vat.st_vat
                          end as stawka,
                          coalesce(k.nr_kontr,per.nr_pridep) as nr_kontr,
                          coalesce(zaliczka,'') as zaliczka,
                          coalesce(kwota_zal,0.0) as kwota_zal,
                          coalesce(round(kwota_zal*vat.st_vat_n/100,2),0.00) as kwota_zal_vat,
                          coalesce(kwota_koszt,0.00) as kwota_koszt,
                          case when nr_wyr_got=730 then '7321'
                               when nr_wyr_got=740 then '7421'
                               when oferta then case when wcisk_zgrz then '713'||substring(coalesce(rok_zlec,rok_fakt,rok_kal)::text,4,1)||lpad(coalesce(nr_wyr_got,0)::text,4,'0')||lpad(coalesce(zlec_pp,1)::text,2,'0')||'1'
                                                                     else '711'||substring(coalesce(rok_zlec,rok_fakt,rok_kal)::text,4,1)||lpad(coalesce(nr_wyr_got,0)::text,4,'0')||lpad(coalesce(zlec_pp,1)::text,2,'0')||'1'
                                                end
                               else             case when wcisk_zgrz then '713'||substring(coalesce(rok_zlec,rok_fakt,rok_kal)::text,4,1)||lpad(coalesce(zlecenie,0)::text,4,'0')||lpad(coalesce(zlec_pp,1)::text,2,'0')||'1'
                                                                     else '711'||substring(coalesce(rok_zlec,rok_fakt,rok_kal)::text,4,1)||lpad(coalesce(zlecenie,0)::text,4,'0')||lpad(coalesce(zlec_pp,1)::text,2,'0')||'1'
                                                end
                          end as konto71,
            
                          case when nr_wyr_got=730 then '330'
                               when nr_wyr_got=740 then '311'
                               when oferta then case when wcisk_zgrz then '603'||substring(coalesce(rok_zlec,rok_fakt,rok_kal)::text,4,1)||lpad(coalesce(nr_wyr_got,0)::text,4,'0')||lpad(coalesce(zlec_pp,1)::text,2,'0')
                                                                     else '600'||substring(coalesce(rok_zlec,rok_fakt,rok_kal)::text,4,1)||lpad(coalesce(nr_wyr_got,0)::text,4,'0')||lpad(coalesce(zlec_pp,1)::text,2,'0')
                                                end
                               else             case when wcisk_zgrz then '603'||substring(coalesce(rok_zlec,rok_fakt,rok_kal)::text,4,1)||lpad(coalesce(zlecenie,0)::text,4,'0')||lpad(coalesce(zlec_pp,1)::text,2,'0')
                                                                     else '600'||substring(coalesce(rok_zlec,rok_fakt,rok_kal)::text,4,1)||lpad(coalesce(zlecenie,0)::text,4,'0')||lpad(coalesce(zlec_pp,1)::text,2,'0')
                                                end
                          end as konto60,
            
                          zlecenie,
            			lpad(coalesce(kat_priorytet,'02'),2,'0') as kat_priorytet,
            		    id_ks_umowy
            
                   from kraty_faktury kf
                   left join sl_sd sd on sd.id=kf.id_sl_sd and sd.rok=kf.rok_kal
                   left join sl_vat vat on vat.id=kf.st_vat
                   left join kontr_perso kp on kp.id=kf.id_kontr_perso
                   left join kontr k on k.id=kp.id_kontr
                   LEFT JOIN ka_perso per ON per.id = kp.id_perso AND (kp.kp::text = 'P'::text OR kp.kp::text = 'Z'::text)
                   where (rok_kal,mc_kal)=(:rok,:mc) and coalesce(id_sl_sd,0)<>0
                 )  x
            WHERE true
            group by nr_fakt, rok_kal, mc_kal, id_sl_sd,koszty, nr_dowodu, d_dowodu, d_sprzedazy, d_vat, term_p,
                     opis, zlepr, id_kontr_perso, konto, stawka,nr_kontr, zaliczka, konto71, konto60, zlecenie, kat_priorytet,id_ks_umowy
            order by id_sl_sd,nr_fakt,zlecenie
            "
            );
            // The outer query ends in "WHERE true" so a date condition followed by AND can be
            // spliced in front of it and still form valid SQL. d_dowodu is the inner alias for
            // data_wyst, so the filter applies to the issue date.
            if (!IsEmpty(data))
            {
                s1 = Replace(s1, "WHERE", "WHERE d_dowodu>=:d_od::date AND ");
            }
            SqlSetCommand(s1);
            SqlAddParameter("rok", rok);
            SqlAddParameter("mc", mc);
            // :d_od is bound only when the query text was changed, which keeps the parameters
            // matched to the placeholders.
            if (!IsEmpty(data))
            {
                SqlAddParameter("d_od", data);
            }
            SqlOpenQuery();
            // -1 marks that no document is open yet.
            id_sl_sd = -1;
            // nr_fakt here tracks column 5, the built document number nr_dowodu, not the raw
            // invoice number in column 0.
            nr_fakt = "";
            dynamic wiersz;
            while (SqlRead(out wiersz))
            {
                // The control break relies on ORDER BY id_sl_sd, nr_fakt, zlecenie. For example,
                // with rows 12/57/2023, 12/57/2023, 13/57/2023 in one register, the third row
                // opens a second document. Rows of one document that are not adjacent would each
                // open a new document.
                if (wiersz[3] != id_sl_sd || wiersz[5] != nr_fakt)
                {
                    if (id_sl_sd != -1)
                    {
                        // The open document is completed by A20 and then passed to zsz_ks_velsavik with
                        // its id before the next one is opened; swapping these steps would
                        // finalise a document that is still missing its closing postings.
                        A20();
                        // TVelsavikId[0] must still hold the id of the document being closed, so
                        // it is read before A02 runs for the next key.
                        SqlSetCommand("SELECT modulf1.zsz_ks_velsavik(:idd::int8,1::int2,null::date)");
                        SqlAddParameter("idd", TVelsavikId[0]);
                        SqlOpenDml();
                    }
                    // The new key is stored before A02 so that A02 and A03 work with the current
                    // register and document number.
                    id_sl_sd = wiersz[3];
                    nr_fakt = wiersz[5];
                    A02();
                }
                // Every row, including the first row of a document, reaches A03 only after its
                // document has been opened.
                A03();
            } //while

            // After the loop the last document is still open and needs closing. With no rows,
            // id_sl_sd stays -1 and nothing is finalised.
            if(id_sl_sd!= -1)
            {
                A20();
                SqlSetCommand("SELECT modulf1.zsz_ks_velsavik(:idd::int8,1::int2,null::date)");
                SqlAddParameter("idd", TVelsavikId[0]);
                SqlOpenDml();
            }
        }//A00

    }
}//nm
