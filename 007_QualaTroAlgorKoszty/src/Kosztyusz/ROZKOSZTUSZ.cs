/*
 * Settles and clears cost documents for a period. A00 stops if the month is archival, otherwise
 * stores id_users_mc in aaa and runs the algorithm numbered r. A40 and A01 pass aaa to ZSINIT, so
 * they rely on A00 having set it. A40 deletes cost documents, and A01 runs koszt.zamkniecie.
 */
#pragma warning disable 109
#pragma warning disable 169
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 612
#pragma warning disable 649
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztyusz
{
	public class ROZKOSZTUSZ : ReportBase
	{
		#region Methods

		public void A00()
		{
			_rok = ToInt(rokKal);
			_mc = ToInt(mcKal);
			_r = ToInt(rok);
			_m = ToInt(mc);
			
			// When this check is true, the method returns before aaa or the document date is set.
			TN = RMArchiw("F1", _r, _m);
			if(TN)
			{
				ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
				return;
			}
			aaa = id_users_mc;
			d_ksi = Data();
			
			ZSINIT("d_dowodu", d_ksi);
			RunAlgor(ToInt(r));
		}



		public void A40()
		{
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			
			x = "";
			
			x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
			if(x!="Cancel")
			{
				// An empty symbol deletes every document of type KOS.
				if(IsEmpty(x))
				{
					ProgressStart();
					
					ZSDELSD(aaa, "KOS");
					
					ProgressStop();
					
					sm = "Wszystkie dowody kosztowe zostały skasowane";
					
					ShowM(sm, "Komunikat", 0);
				}
				else
				{
					y = Trim(x);
					
					// Commas on both sides allow only whole-symbol matches: "KOS" passes, while
					// "KO" becomes ",KO," and is rejected.
					g = Contains(",KOS,", "," + y + ",");
					
					if(g)
					{
						ProgressStart();
						
						ZSDELSD(aaa, y);
						
						ProgressStop();
						
						sm = "Dowody sd= " + y + " zostały skasowane";
						
						ShowM(sm, "Komunikat", 0);
					}
					else
						ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
				}
			}
		}

		public void A01()
		{
			ProgressStart();

			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);

			ZSINIT("sdowo", "KOS");

			SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
			SqlOpenDml();

			ProgressStop();
		}

		public override void Init()
		{
		}
		#endregion Methods
	}
}
