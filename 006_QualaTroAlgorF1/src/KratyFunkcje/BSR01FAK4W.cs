/*
 * Creates an advance sale record from the current form through the database function
 * kraty.create_sprzedaz_zaliczka, then shows the message it returns and refreshes the SR01 grid.
 * Form fields are read first, and the register and spzap labels are turned into ids. If a currency
 * is set and no rate exists for the day before _data, the rate table is imported before the call.
 * A01 only closes the form.
 */
using System.Linq;
using System.Windows.Forms;


using TelbetixAlgor = QualaTro.Algor;
using TelbetixF1 = QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BSR01FAK4W : AlgorBase
	{
        public void A00()
        {
            _rej = GetValue("_id_rej");
            _nb = GetValue("_nb");
            _spzap = GetValue("_spzap");
            r = GetValue("_rok");
            m = GetValue("_mc");
            data1 = GetValue("_data");
            data2 = GetValue("_termp");
            // T[0] is the fallback id and T[1] is the currency id that decides whether a rate
            // check is run.
            T = (object[])ReadFieldPanel("SR01ZAL", "id", "id_ks_waluta");
            st = GridSelRow("SR01ZAL");
            // With no grid row selected, the panel id is used instead, so the block below still
            // runs.
            if (IsEmpty(st)) st = ToString(T[0]);

            // Turns display labels into ids by matching code, space and description, so a label
            // matching no row gives null; nb keeps only its first character.
            s1 = @"
            		select
            			substring(:_nb for 1) as nb,
            			(select id from mg_spzap  where spzap||' '||opis=:_spzap) as spzap,
            			(select id from mg_rejestry  where rejestr||' '||nazwa=:_id_rej) as _id_rej
            		";
            SqlSetCommand(s1);
            SqlAddParameter("_nb", _nb);
            SqlAddParameter("_spzap", _spzap);
            SqlAddParameter("_id_rej", _rej);
            SqlOpenQuery();
            PAR = (object[])ReadSelect();

            if (!IsEmpty(st))
            {
                //nowe kursy z nbp jak sie nie pojawila w tabeli kursow z poprzedniego dnia
                if (!IsEmpty(T[1]))
                {
                    //sprawdz czy wczera jest jakis wpis, jak nie ma to sciagnij ze strony nbp
                    SqlSetCommand(@"select exists (select 1 from ks_waluta_kurs k left join ks_waluta w on w.id=k.id_ks_waluta where w.id=:_idw and data_kurs=:d::date-interval'1 day' and nr_tabeli=1 )");
                    // Checks only the day before data1 and only rows with nr_tabeli equal to 1.
                    SqlAddParameter("d", data1);
                    SqlAddParameter("_idw", T[1]);
                    SqlOpenQuery();
                    TW = (object[])ReadSelect();
                    if (TW[0] == false)
                    {
                        // The previous day is computed in the database, so the cursor message
                        // shows the same date the check used.
                        SqlSetCommand(@" SELECT :data::date-interval'1 day'");
                        SqlAddParameter("data", data1);
                        
                        SqlOpenQuery();
                        TData = (object[])ReadSelect();
                        data = TData[0];
                        datamax = ToDateTime(data1);

                        SetCursor(2, "Import kursów", "Importowanie tabeli kursów od dnia " + data + " do dnia " + datamax, 2);

                        ReadNBPRateTableMc("A", 1);

                        SetCursor();
                    }
                }
                
                SqlSetCommand(@"SELECT kraty.create_sprzedaz_zaliczka(:st::text,:r::smallint,:m::smallint,:data::date,:nb::text,:data2::date,:spzap::bigint,:rej::bigint)");
                SqlAddParameter("st", st);
                SqlAddParameter("r", r);
                SqlAddParameter("m", m);
                // The PAR indexes follow the column order of the lookup select: nb, spzap,
                // register.
                SqlAddParameter("nb", PAR[0]);
                SqlAddParameter("data", data1);
                SqlAddParameter("spzap", PAR[1]);
                SqlAddParameter("data2", data2);
                SqlAddParameter("rej", PAR[2]);
                SqlOpenQuery();
                KOM = (object[])ReadSelect();
                CloseSpec();

                // A message is shown only when the function returns a non-empty one, and SR01 is
                // refreshed either way.
                if (KOM[0] != "") ShowM(KOM[0], "Komunikat", 0, 2);
                GridRefreshMyForm("SR01");
            }
        }
        
        public void A01()
        {
            CloseSpec();
        }
	}
}
