/*
 * Checks through a database function whether the project shown in panel PRO00 may be edited, then
 * passes the selected grid rows and the PRO00P record id to produkcja.kosztorys_to_oferta and
 * refreshes the PRO00PT grid.
 */
using System;

namespace QualaTro.Algor.M1.Produkcja
{

	public class BPRO00PG1 : AlgorBase
		{


		public void A00()
			{
			try
				{

				// kontrola dostępu do edycji zgodnie z przypisanymi użytkownikowi uprawnieniami
	
				TP = ReadFieldPanel("PRO00","id");
				SqlSetCommand("  select produkcja.uprawnienia('Z'::text,:_id::text)");
				SqlAddParameterT<string>("_id",TP[0]);
				SqlOpenQuery();
				S= ReadSelect();

				// A false first value stops here with result false, before any database change is
				// made.
				if (!S[0])
					{
					ShowM("Projekt zamknięty","Komunikat",0,2);
					result=false;
					return;
					}			
				T1 = ReadFieldPanel("PRO00P","id");
				if (!IsEmpty(T1[0]))
					{

					T = ReadField("id");
					st=GridSelRow();

					// With no grid selection, only the current row's id is sent.
					if (IsEmpty(st))
						{
						st=ToString(T[0]);
						}

					SqlSetCommand("select produkcja.kosztorys_to_oferta(:st::text,:id::bigint);");
					SqlAddParameterT<string>("st",st);
					SqlAddParameterT<long>("id",T1[0]);
					SqlOpenDml();

					ReloadComboData("PRO00PT_id_mg_slin");
					GridSetComboSelectMyForm("PRO00PT","id_mg_slin");
					GridRefresh("PRO00PT");
					RefreshCounters("PRO00PT");
					}

				}

			catch(Exception _e)
				{ExceptionMessage(_e);}
			}



		}

	}
