/*
 * Runs one welder action on a package: if a package id is present, it either opens the repack list
 * for picking sub-packages or, after a confirmation, completes the whole package through
 * kraty.kompletacja_spawacz. On both paths it then reloads the PRR04SPAWACZ grid from
 * kraty.paczka_spawacz_v2 for the current group. The operator and group values read up front are
 * shared by the SQL call and the grid query.
 */
using System;

namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPRR04SPAWACZ : AlgorBase
	{
		/// <summary>
		/// Holds the confirmation text, chosen by whether paczkanrdod (T[2]) is filled.
		/// </summary>
		dynamic pytanie;

		public void A00()
		{
			// T holds id_kr_paczki, repack and paczkanrdod in that order; without a package id
			// only the final cell move runs.
			this.T = (object)ReadField("id_kr_paczki", "repack", "paczkanrdod");

			if (!IsEmpty(this.T[0]))
			{
				this.OS = ReadView("PRR04SPAWACZ_OSOBA");
				this.GRUPID = ReadView("GRUPID");

				// An empty repack flag counts as true, so direct completion is the default path.
				if (IsEmpty(this.T[1]))
				{
					this.T[1] = true;
				}

				if (this.T[1] == false)
				{
					this.OpenSpec("PRRPACZKIREPACK|PRRPACZKIREPACK");
					this.HideButton("PRRPACZKIREPACK", "BPRRPACZKIREPACK", false);
					this.HideButton("PRRPACZKIREPACK", "BPRRPACZKIREPACK2", true);
					this.HideButton("PRRPACZKIREPACK", "BPRRPACZKIREPACK3", true);
					this.GridFirstRec("PRRPACZKIREPACK");

					this.PACZKA = ReadView("PRR04SPAWACZ_PACZKA");
					this.ILOSC = ReadView("PRR04SPAWACZ_ILOSC");
				}
				else
				{
					// PACZKA is reset here, and its first element is what goes to
					// _id_kr_paczki_repack below.
					this.PACZKA = Tabl(this.NULL);
					this.ILOSC = Tabl(this.NULL);
					if (!IsEmpty(this.T[2]))
					{
						this.pytanie = "Paczka składa się z kilku list produkcyjnych - czy chesz zatwierdzić wszystkie podpaczki jako gotowe ?";
					}
					else
					{
						this.pytanie = "Czy chcesz zatwierdzić całą paczkę jako wykonaną ?";
					}

					this.k = this.ShowM(this, this.pytanie, "Kraty", 4, 00);

					// The completion SQL runs only when ShowM returns 6; any other answer skips
					// straight to the grid reload.
					if (this.k == 6)
					{

						this.SqlSetCommand(@"SELECT kraty.kompletacja_spawacz(:_grupid::integer, :_id_kr_paczki::bigint, null::bigint, null::integer, :_id_kr_paczki_repack::bigint, :_operator::text );", 0);

						this.SqlAddParameter("_id_kr_paczki", this.T[0]);
						this.SqlAddParameter("_grupid", this.GRUPID[0]);
						this.SqlAddParameter("_operator", this.OS[0]);
						this.SqlAddParameterT<Int16>("_id_kr_paczki_repack", this.PACZKA[0]);

						this.SqlOpenDml();

					}

				}

				// The group id is concatenated into the text, and the column definition list types
				// the function's rows so GridSelect can sort by sort.
				this.from = "\r\n            \t  kraty.paczka_spawacz_v2( " + this.GRUPID[0] + @"::integer )
            	  x (id bigint, id_kr_paczki bigint, id_kr_paczki_spec bigint, id_kr_zlec bigint, lporz smallint, poz_kontrah character varying,
            		id_kr_zlec_spec bigint, poz_nazwa text, id_kr_zlec_dodatki bigint, dod_nazwa text, ilosc integer, parametry character varying, ilosc_ciecie integer, ilosc_spawanie integer,
            		ilosc_wypalarka integer, ilosc_wykonana integer, paczkanrdod character varying, is_edit boolean, repack boolean, icolor integer, sort text)
            		";

				this.GridSelect("PRR04SPAWACZ", "*", this.from, "", "", "", "", "sort");
			}
			this.PanelSetCurrentCell("PRR04SPAWACZ", "id_proc");
		}
	}
}
