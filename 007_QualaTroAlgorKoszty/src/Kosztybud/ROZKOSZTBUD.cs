/*
 * Posts monthly cost reallocations as a sequence of numbered steps on a report base. A00 reads the
 * book and calendar year and month, refuses archived months, and sets the user-month key `aaa` and
 * the document date. It then runs the algorithm inside a progress display. Steps A01–A04 post
 * under document series 90–93, and A10 runs the closing database function under series 99. Each of
 * these steps starts from the same `aaa` and branch `o` settings and then adds its own series and
 * description. A40 deletes documents from those same five series.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.Koszty.Kosztybud
{
	public class ROZKOSZTBUD : QualaTro.Algor.ReportBase
	{

		public void A00() // przeksięgowanie kosztów
		{
			this._rok = this.ToInt(base.rokKal);
			this._mc = this.ToInt(base.mcKal);
			this._r = this.ToInt(base.rok);
			this._m = this.ToInt(base.mc);
			// The assignment inside the condition keeps the archive check in TN and returns before
			// any setup or posting when the month is archived.
			if (this.TN = this.RMArchiw("F1", this._r, this._m)) { this.ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość"); return; }
			// `aaa` and `d_ksi` are assigned only here, yet every later step passes `aaa` to
			// ZSINIT.
			aaa = id_users_mc; d_ksi = Data();
			ZSINIT("d_dowodu", d_ksi);
			ProgressStart(); RunAlgor(this.ToInt(r)); ProgressStop();
		}

		public void A01()      // K-ty brutto
		{
			ZSINIT(aaa);ZSINIT("id_ks_oddzial", o); //  nadzędne parametry
			ZSINIT("sdowo", "90");ZSINIT("opis", "K-ty wydziałowe");
			ll = ZSO("sw", "502", ""); x1 = ZSO("mw", "501...", "01|03"); x2 = ZSO("mw", "530.", "01|03");
			// The base `lm` is the sum of the two source balances, so `wsp` relates `ll` to both
			// pools together.
			lm = x1 + x2;
			wsp = ZSWSP(ll, lm);
			ZSN("mw", "501xxx", "01|03", 1, "501xxx05", 2, "502", true, false);
			ZSN("mw", "530x", "01|03", 1, "530x05", 2, "502", false, true);
			ll = ZSO("sw", "503", ""); x1 = ZSO("mw", "501...", "01"); x2 = ZSO("mw", "530.", "01");
			lm = x1 + x2;
			wsp = ZSWSP(ll, lm);
			ZSN("mw", "501xxx", "01", 1, "501xxx02", 2, "503", true, false);
			ZSN("mw", "530x", "01", 1, "530x02", 2, "503", false, true);
		}

		public void A02()			// przekosiegowanie k-ty pom produkcji
		{
			ZSINIT(aaa);ZSINIT("id_ks_oddzial", o); //  nadzędne parametry
			ZSINIT("sdowo", "91");ZSINIT("opis", "Produkcja pomocnicza");
			// Na remanenty
			ll = ZSO("sw", "5301", ""); x1 = ZSO("mw", "501...", ""); lm = x1;
			wsp = ZSWSP(ll, lm);
			// `z1` takes the current `ll` before each ZSN, and each 530x target differs only by
			// its account prefix.
			z1 = ll; ZSN("mw", "501xxx", "", 1, "501xxx06", 2, "530190", true, true);
			ll = ZSO("sw", "5302", ""); x1 = ZSO("mw", "501...", ""); lm = x1;
			wsp = ZSWSP(ll, lm);
			z1 = ll; ZSN("mw", "501xxx", "", 1, "501xxx06", 2, "530290", true, true);
			ll = ZSO("sw", "5303", ""); x1 = ZSO("mw", "501...", ""); lm = x1;
			wsp = ZSWSP(ll, lm);
			z1 = ll; ZSN("mw", "501xxx", "", 1, "501xxx06", 2, "530390", true, true);

			ll = ZSO("sw", "5304", ""); x1 = ZSO("mw", "501...", ""); lm = x1;
			wsp = ZSWSP(ll, lm); z1 = ll;
			ZSN("mw", "501xxx", "", 1, "501xxx06", 2, "530490", true, true);
		}

		public void A03() // rozl kosztow zarzadu
		{
			ZSINIT(aaa);ZSINIT("id_ks_oddzial", o); //  nadzędne parametry
			ZSINIT("sdowo", "92");ZSINIT("opis", "Rozl. kosztow zarządu");

			ll = ZSO("sw", "550", ""); x1 = ZSO("mm", "701...", ""); x2 = ZSO("mm", "703..", ""); lm = x1 + x2;
			wsp = ZSWSP(ll, lm);
			ZSN("mm", "701xxx", "", 1, "711xxx2", 2, "550", true, false);
			ZSN("mm", "703xx", "", 1, "713xx2", 2, "550", false, true);
		}
		public void A04() // przeniesienie kosztów na wydzial
		{
			ZSINIT(aaa);ZSINIT("id_ks_oddzial", o); //  nadzędne parametry
			ZSINIT("sdowo", "93");ZSINIT("opis", "Przeniesienie kosztów");

			ZSPRT("sw", "501xxx", "", 1, "711xxx1", 2, "501xxx90");
			ZSP("sw", "531x", "", 1, "714x", 2, "531x90");

		}


		public void A10() // budowa informacji
		{
			ProgressStart();ZSINIT(aaa);ZSINIT("id_ks_oddzial", o); //  nadzędne parametry
			ZSINIT("sdowo", "99");
			SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
			this.SqlOpenDml(); ProgressStop();
		}
		public void A88() // sprawdzenie spójności w komórce
		{
			ProgressStart();
			// The parameters are named, so adding `mk` before `rk` does not change the binding:
			// `r` and `m` take the book period, while `rk` and `mk` take the calendar period.
			SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
			SqlAddParameter<short>("r", rok);
			SqlAddParameter<short>("m", mc);
			SqlAddParameter("k", this.ksiegi);
			SqlAddParameter<short>("mk", mcKal);
			SqlAddParameter<short>("rk", rokKal);
			SqlOpenDml();
			ProgressStop();

		}


		public void A40() // likwidacja dowodów kosztowych
		{
			ZSINIT(aaa);ZSINIT("id_ks_oddzial", o); //  nadzędne parametry
			x = "";
			// The literal "Cancel" stands for the dialog being dismissed, and an empty answer
			// means delete every cost series.
			x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
			if (x != "Cancel")
			{
				if (IsEmpty(x))
				{
					ProgressStart(); ZSDELSD(aaa, "90"); ZSDELSD(aaa, "91"); ZSDELSD(aaa, "92"); ZSDELSD(aaa, "93"); ZSDELSD(aaa, "99"); ProgressStop();
					sm = "Wszystkie dowody kosztowe zostały skasowane"; ShowM(sm, "Komunikat");
				}
				else if (!IsEmpty(x) && x != "Cancel")
				{

					// Commas are wrapped around the input so only whole codes match: "91" becomes
					// ",91," and is found, while "9" becomes ",9," and is rejected.
					y = Trim(x); g = Contains(",90,91,92,93,99,", "," + y + ",");
					if (g)
					{
						ProgressStart(); ZSDELSD(aaa, y); ProgressStop();
						sm = "Dowody sd= " + y + " zostały skasowane"; ShowM(sm, "Komunikat");
					}
					else ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);



				}
			}
			// The grid is refreshed on every path, including cancel and a rejected code.
			GridRefreshForm("Księgowość", "KR01");

		}

		public override void Init()
		{
		}

	}
}
