/*
 * A02 runs an account check on the decree lines that belong to the current temporary record, shows
 * any messages, and sets or clears that record's icolor before refreshing the KR01TEMP grid; when
 * there are no lines, it marks the master row instead. A09 stops a line from being deleted once
 * its master has been posted.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
	{
	public class KR14DEKR : AlgorBase 
		{
		public void A02() //walidacja pola pozycji
			{
			// With zero records there is no current line to read, so the else branch takes the id
			// from the master and sets icolor 12 on it.
			il = RecCount();
            if (il > 0)
			    {
			    T = ReadField2(new string[] { "id_ks_velsavik_temp" });
                komunikat = "";
                // The query calls modulf1.validate_konto once for each decree line that shares
                // this id_ks_velsavik_temp, returning one text value per line.
                s1 = @"select (select modulf1.validate_konto(de.konto,de.rok,de.ksiegi))
					from ks_dekret_temp de
					where de.id_ks_velsavik_temp=:_id_ks_velsavik_temp";
                SqlSetCommand(s1);
			    SqlAddParameter("_id_ks_velsavik_temp", T[0]);
			    SqlOpenQuery(1);
			    dynamic wiersz;
			    while (SqlRead(1, out wiersz))
				    {
				    // An empty result is skipped, so only non-empty results build the message, one
				    // per line.
				    if (wiersz[0] != "")
					    komunikat = komunikat + wiersz[0] + "\n";
                    }
                if (komunikat != "")
					{
					ShowM(komunikat, "Amadeus walidacja kont", 0);
					// Any message sets icolor 11 on the temporary row; no messages clears it to
					// null, so a row that was fixed loses its earlier mark.
					SqlSetCommand("Update ks_velsavik_temp set icolor=11 where id=:_id_ks_velsavik_temp");
					SqlAddParameter("_id_ks_velsavik_temp", T[0]);
                    SqlOpenQuery(2);
					GridRefresh("KR01TEMP", T[0]);
					}
				else
					{
					SqlSetCommand("Update ks_velsavik_temp set icolor=null where id=:_id_ks_velsavik_temp");
					SqlAddParameter("_id_ks_velsavik_temp", T[0]);
                    SqlOpenQuery(2);
					GridRefresh("KR01TEMP", T[0]);
					}
				}
			else
                {
                T1 = ReadFieldMaster(new string[] { "id" });
                SqlSetCommand("Update ks_velsavik_temp set icolor=12 where id=:_id_ks_velsavik_temp");
                SqlAddParameter("_id_ks_velsavik_temp", T1[0]);
                SqlOpenQuery(3);
                GridRefresh("KR01TEMP", T1[0]);
                }
            }

        public void A09() //przed usunięciem pozycji podrobotu
            {
            T2 = ReadFieldMaster2(new string[] { "id_ks_velsavik" });
            // A non-zero id_ks_velsavik means the line was already posted; result = false cancels the
            // action.
            if( T2[0] != 0)
                {
                ShowM("Pozycja przepisana do księgowości nie można poprawiać.", "Komunikat", 0,2);
                result = false;
                }
			}

		}
	}
