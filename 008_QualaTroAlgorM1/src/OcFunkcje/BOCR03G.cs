/*
 * Exports a galvanizing recipe for the current podwieszanie record to a semicolon-separated CSV
 * file. It first checks that a trawersa and data_koniec are filled and gets the trawersa numer for
 * the file name. It then asks for confirmation and loads the recipe query into the "RCP" view.
 * Finally it writes the file to the folder named by the DKRECEPTURY parameter, stamps data_send
 * and logs the send.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.OcFunkcje
{
	public class BOCR03G : AlgorBase
	{
		public void A00()
		{
			// Clears any "RCP" view left from a previous run before the recipe rows are loaded
			// into it again further down.
			DTVRemove("RCP");
			// The later emptiness checks rely on this field order: 0 id, 1 trawersa id, 2
			// data_koniec, 3 data_send.
			TGr = ReadField(new string[] { "id", "id_sl_trawersa", "data_koniec", "data_send" });
			panel = PanelName();
			if (IsEmpty(TGr[1]))
			{
				ShowM("Brak wypełnionej trawersy - generowanie receptury niemożliwe.", "Komunikat", 0, 2);
			}
			else
			{
				SqlSetCommand(" SELECT numer FROM ocynk.sl_trawersa WHERE id = :_id_sl_trawersa");
				SqlAddParameterT<long>("_id_sl_trawersa", TGr[1]);
				SqlOpenQuery();
				// TNumer[0] becomes the prefix of the exported file name.
				TNumer = ReadSelect();
				if (IsEmpty(TGr[2]))
				{
					ShowM("Brak zakończenia podwieszania - generowanie receptury niemożliwe.", "Komunikat", 0, 2);
				}
				else if (!IsEmpty(TGr[0]))
				{
					if (!IsEmpty(TGr[3]))
					{
						// A filled data_send means the recipe was exported before; any result
						// other than 6 returns without exporting.
						k = ShowM("Receptura już była generowana - czy wygenerować jeszcze raz ?", "Komunikat", 4, 1);
						if (k != 6)
						{
							return;
						}
					}
					else
					{
						k = ShowM("Czy wygenerować plik CSV z recepturą do Automatyki ?", "Komunikat", 4, 1);
					}
					if (k == 6)
					{
						// Each selected column becomes one CSV field. Times are multiplied by 60,
						// so 5 gives 300. Speeds are scaled by 1000/60 and rounded, so 3 gives 50.
						// The trawienie and odcynkowania extra columns are 60 or 90 only when that
						// time is above zero. The literal 2 and -1 columns are fixed values.
						s1 = " select  :_id_oc_podwieszanie,\n                                    numer,\n\t                                nazwa,\n\t                                60 * t_odtluszczanie,\n                                    t_odtluszczanie_ociek,\n                                    -1,\n\t                                60 * t_trawienie,\n                                    t_trawienie_ociek,\n                                    case when t_trawienie > 0 then 60 else 0 end,\n\t                                60 * t_odcynkowania,\n                                    t_odcynkowania_ociek, \n                                    case when t_odcynkowania > 0 then 90 else 0 end,\n\t                                t_topik,\n                                    t_topik_ociek,\n\t                                round((v_zanurzania*100.*10.)/60.,0),\n\t                                round((v_wyciagania*100.*10.)/60.,0),\n\t                                nachylenie,\n\t                                case when pompowanie then 1 else 0 end,\n\t                                case when odcynkowanie then 1 else 0 end,\n\t                                case when odcynkowanie_cynkowanie then 1 else 0 end,\n                                    2,\n                                    -1,                       \n                                    -1,\n                                    :_id_sl_trawersa\n                            from ocynk.oc_podwieszanie_receptura \n                            where id_oc_podwieszanie = :_id_oc_podwieszanie;\n            \t\t\t";
						SqlSetCommand(s1);
						SqlAddParameterT<long>("_id_oc_podwieszanie", TGr[0]);
						SqlAddParameterT<long>("_id_sl_trawersa", TGr[1]);
						SqlOpenQuery();
						T = ReadSelect();
						DTVSqlLoad("RCP");
						// For example, numer 12 gives "12-RCP.csv".
						nazwa_pliku = ToString(TNumer[0]) + "-RCP.csv";
						SqlSetCommand(" SELECT iksys.parametry('DKRECEPTURY' :: text) ");
						SqlOpenQuery();
						S = ReadSelect();
						sciezka = S[0];
						// If the folder is missing, nothing is written and data_send stays
						// unchanged, so the next run asks the first-time question again.
						if (ExistsDirectory(sciezka))
						{
							DtvToCsv(sciezka + "\\" + nazwa_pliku, ";", "RCP", "", 1);
							// data_send is stamped only after the file is written, which makes
							// later runs show the re-generate prompt.
							SqlSetCommand(" UPDATE ocynk.oc_podwieszanie SET data_send = now() WHERE id = :_id_oc_podwieszanie ");
							SqlAddParameterT<long>("_id_oc_podwieszanie", TGr[0]);
							SqlOpenQuery();
							// Logs the send by calendar year, month, day and timestamp, with
							// receptura left null.
							s = "\n                               \tINSERT INTO ocynk.oc_receptura_send ( rok_kal, mc_kal, dzien, d_send, receptura)\n            \t\t\t\t\t\t\t\tVALUES(extract (year from now()), extract (month from now()), extract (day from now()), now(), null)\n                            ";
							SqlSetCommand(s);
							SqlOpenQuery();
						}
						else
						{
							ShowM("Brak ścieżki " + sciezka + "\n Plik eksportu nie zostanie utworzony!", "Komunikat", 0, 2);
						}
					}
				}
			}
		}
	}
}
