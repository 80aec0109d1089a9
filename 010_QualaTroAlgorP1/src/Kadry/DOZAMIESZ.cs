/*
 * Copies the current ka_adresy record into a new kind-2 row for the same person. The copy happens
 * only if the record has a start date and the person has no kind-2 row with that date. Each step
 * sets a command, adds its parameters, then runs it with SqlOpenQuery or SqlOpenDml.
 */
using QualaTro.Algor;
using System.Data.SqlClient;
using System.Security;

namespace QualaTro.Algor.P1.Kadry
{
	public class DOZAMIESZ : AlgorBase
	{ 
		public void A00()
		{

			// Nothing happens when RecCount returns zero or less.
			il = RecCount();
			if (il>0)
			{
				// Only the id of the current record is read, and TT[0] keys the lookup below.
				TT = ReadField(new[] { "id" });

				s1 = @"
            			SELECT d_od, ulica, nr_domu, nr_lokalu, kod_pocztowy, poczta, miejscowosc, gmina,
            			kod_gus, powiat, wojewodztwo, telefon, komorka, email, id_ka_perso, kraj
            			FROM ka_adresy
            			WHERE id = :_id
            		";
            SqlSetCommand(s1);
            SqlAddParameter("_id", TT[0]);
            SqlOpenQuery();
            // TGrid follows the SELECT column order: index 0 is d_od, 14 is id_ka_perso and 15 is
            // kraj, and the insert below relies on this order.
            TGrid = ReadSelect();

            // Without a start date the copy is refused, since d_od is also the key of the
            // duplicate check.
            if (IsEmpty(TGrid[0]))
            {
                ShowM("Brak daty obowiązywania od - przepisanie nie nastąpi", "Komunikat", 0, 2);
            }
            else
            {
               	SqlSetCommand(" SELECT id FROM ka_adresy WHERE id_ka_perso=:id_perso AND d_od=:d_od AND rodzaj='2' ");
            	SqlAddParameter("id_perso",TGrid[14]);
            	SqlAddParameter("d_od",TGrid[0]);
            	SqlOpenQuery();
            	TCheck = ReadSelect();

                // The check matches on person, date and kind '2', so at most one copied kind-2 row
                // per person and date is added here.
                if (IsSelect)
                {
                    ShowM("W adresie zamieszkania jest już wpis z taką datą - przepisanie nie nastąpi", "Komunikat", 0, 2);
                }
                else
                {
                    // The kind is written as the literal 2, matching the '2' filtered on above.
                    s2 = @"
            				INSERT INTO ka_adresy (rodzaj,d_od, ulica, nr_domu, nr_lokalu, kod_pocztowy, poczta, miejscowosc,
            					                    gmina, kod_gus, powiat, wojewodztwo, telefon, komorka, email, id_ka_perso, kraj)
            				VALUES(2,:d_od, :ulica, :nr_domu, :nr_lokalu, :kod_pocztowy, :poczta, :miejscowosc,
            						 :gmina, :kod_gus, :powiat, :wojewodztwo, :telefon, :komorka, :email, :id_ka_perso, :kraj);
            					     ";

                   SqlSetCommand(s2);
                   SqlAddParameter("d_od",TGrid[0]);
                   SqlAddParameterT<string>("ulica",TGrid[1]);
                   SqlAddParameter("nr_domu",TGrid[2]);
                   SqlAddParameterT<string>("nr_lokalu",TGrid[3]);
                   SqlAddParameterT<string>("kod_pocztowy",TGrid[4]);
                   SqlAddParameterT<string>("poczta",TGrid[5]);
                   SqlAddParameterT<string>("miejscowosc",TGrid[6]);
                   SqlAddParameterT<string>("gmina",TGrid[7]);
                   SqlAddParameterT<string>("kod_gus",TGrid[8]);
                   SqlAddParameterT<string>("powiat",TGrid[9]);
                   SqlAddParameterT<string>("wojewodztwo",TGrid[10]);
                   SqlAddParameterT<string>("telefon",TGrid[11]);
                   SqlAddParameterT<string>("komorka",TGrid[12]);
                   SqlAddParameterT<string>("email",TGrid[13]);
            		SqlAddParameter("id_ka_perso",TGrid[14]);
                   SqlAddParameterT<string>("kraj",TGrid[15]);

                   // After the insert runs, a completion message is shown and focus moves to panel
                   // HR01D2C.
                   SqlOpenDml();

                   ShowM("Przepisanie zakończone", "Komunikat", 0, 0);
                   PanelFocus("HR01D2C");
                }
            }
			}
        }
	}
}
