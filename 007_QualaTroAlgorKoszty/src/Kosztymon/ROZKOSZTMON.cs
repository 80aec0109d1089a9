/*
 * Settles a month's costs through a fixed series of steps built on ReportBase. A00 converts the
 * year and month fields to integers and stops with a message if RMArchiw reports the selected
 * month as archived. Otherwise it sets aaa and the document date, then runs a fixed list of
 * algorithm codes. Methods A01 to A09 share one shape: start progress, pass aaa, the branch o, a
 * KO code in sdowo and a description to ZSINIT, issue that step's ZS calls, then stop progress.
 * aaa is assigned only in A00 here, so the other methods rely on A00 having run first.
 */
namespace QualaTro.Algor.Koszty.Kosztymon
{
	public class ROZKOSZTMON : ReportBase
	{
		public void A00()
		{
			// _rok and _mc come from the calendar fields and _r and _m from the selected period;
			// only _r and _m go to the archive check.
			_rok = ToInt(rokKal);
			_mc = ToInt(mcKal);
			_r = ToInt(rok);
			_m = ToInt(mc);
			TN = RMArchiw("F1", _r, _m);
			// An archived month ends A00 after the message "costs cannot be settled in an archived
			// month", so no algorithm below runs and aaa is not set.
			if (TN)
			{
				ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat");
				return;
			}

			aaa = id_users_mc;
			d_ksi = Data();
			// d_dowodu is set once here, before the algorithm calls, rather than inside each step.
			ZSINIT("d_dowodu", d_ksi);
			// The fixed codes run in this order, followed by the value of r converted to an
			// integer.
			RunAlgor("521");
			RunAlgor("522");
			RunAlgor("523");
			RunAlgor("555");
			RunAlgor("556");
			RunAlgor("KO7");
			RunAlgor("KO8");
			RunAlgor(ToInt(r));
		}

		public void A40()
		{
			// Each code KO1 to KO9 matches the sdowo value set by one of A01 to A09; KO8 is listed
			// even though A08 has no body.
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSDELSD(aaa, "KO1");
			ZSDELSD(aaa, "KO2");
			ZSDELSD(aaa, "KO3");
			ZSDELSD(aaa, "KO4");
			ZSDELSD(aaa, "KO5");
			ZSDELSD(aaa, "KO6");
			ZSDELSD(aaa, "KO7");
			ZSDELSD(aaa, "KO8");
			ZSDELSD(aaa, "KO9");
		}

		public void A01()
		{
			/// transport
			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo","KO1");
			ZSINIT("opis","Koszty transportu");
			// Tr ends up with 40 suffixes (001, 100 to 120, 200, 202 to 218), and each one forms
			// an account such as 531001 or 531218.
			Tr = Tabl("001", "100", "101", "102", "103", "104", "105", "106", "107", "108", "109");
			Tr = TablAdd(Tr, "110", "111", "112", "113", "114", "115", "116", "117", "118", "119");
			Tr = TablAdd(Tr, "120", "200", "202", "203", "204", "205", "206", "207", "208","209");
			Tr = TablAdd(Tr, "210","211","212","213","214","215","216","217","218");
			foreach (var column in Tr)
			{
				// opis is reset on every pass so each call carries its own account, for example
				// "Koszty transportu  531105", while "999" stays the same for all of them.
				ZSINIT("opis", "Koszty transportu  531" + column);
				ZSNTABWSP("531" + column, "999", "");
			}

			ProgressStop();
		}

		public void A02()
		{
			/// koszty zakupu
			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo","KO2");
			ZSINIT("opis","Koszty zakupu 523");
			ZSK("sw","523","","mw","501yyyyyy","111|112",1,"501xxxxxx523",2,"523999");
			ProgressStop();
		}

		public void A03()
		{
			/// Cały wydział
			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo", "KO3");
			ZSINIT("opis", "Koszty wydziałowe 521");
			// x and y are computed and passed to ZSWSP before ZSN runs, and ZSN uses the same 501
			// pattern and account list that y was built from.
			x = ZSO("hw", "521");
			y = ZSO("mw", "501......", "501|505|506|651|652|653|654|655");
			ZSWSP(x, y);
			ZSN("mw", "501xxxxxx", "501|505|506|651|652|653|654|655", 1, "501xxxxxx521", 2, "521999", true, true);
			ProgressStop();
		}

		public void A04()
		{
			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo", "KO4");
			ZSINIT("opis", "Koszty wydziałowe 522");
			/* konto= всё другое кроме тех, которые зделали сами */
			ZSP("hw", "522xxx", "", 1, "7810204", 2, "522xxx999");
			ProgressStop();
		}

		public void A05()
		{
			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo", "KO5");
			ZSINIT("opis", "Koszty zarządu 555");
			x = ZSO("hw", "555");
			y1 = ZSO("mm", "701");
			y2 = ZSO("mm", "702");
			y3 = ZSO("mm", "703");
			// y is the sum of the three ZSO results for 701, 702 and 703, so ZSWSP receives one
			// combined value.
			y = y1+y2+y3;
			ZSWSP(x, y);
			// The boolean pairs are true/false, false/false and false/true across these three
			// calls; A03 passes true/true to its single ZSN call.
			ZSN("mm", "701xx.xxx", "", 1, "911xxxxx", 2, "911xxxxx", true, false);
			ZSN("mm", "702xx.xxx", "", 1, "912xxxxx", 2, "912xxxxx", false, false);
			ZSN("mm", "703xx.xxx", "", 1, "913xxxxx", 2, "913xxxxx", false, true);
			/* konto= 555  (всё другое кроме тех, которые зделали мы) */
			ZSP("hw", "555", "", 1, "715", 2, "555999");
			ProgressStop();
		}

		public void A06()
		{
			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo", "KO6");
			ZSINIT("opis", "Koszty zarządu 556");
			ZSP("hw", "556xxx", "", 1, "7810202", 2, "556xxx999");
			ProgressStop();
		}

		public void A07()
		{
			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo", "KO7");
			ZSINIT("opis", "Przeniesienie kosztów");

			// koszty bezpośrednie

			ZSP("hw", "501011xxx", "", 1, "71101xxx", 2, "501011xxx999"); // konta MAterałowe
			ZSP("hw", "501012xxx", "", 1, "71101xxx", 2, "501012xxx999");
			ZSP("hw", "501013xxx", "", 1, "71101xxx", 2, "501013xxx999");
			ZSP("hw", "501014xxx", "", 1, "71101xxx", 2, "501014xxx999");
			ZSP("hw", "501015xxx", "", 1, "71101xxx", 2, "501015xxx999");
			ZSP("hw", "501016xxx", "", 1, "71101xxx", 2, "501016xxx999");
			ZSP("hw", "501017xxx", "", 1, "71101xxx", 2, "501017xxx999");
			ZSP("hw", "501018xxx", "", 1, "71101xxx", 2, "501018xxx999");
			ZSP("hw", "501019xxx", "", 1, "71101xxx", 2, "501019xxx999");
			ZSP("hw", "501021xxx", "", 1, "71102xxx", 2, "501021xxx999");
			ZSP("hw", "501022xxx", "", 1, "71102xxx", 2, "501022xxx999");
			ZSP("hw", "501023xxx", "", 1, "71102xxx", 2, "501023xxx999");
			ZSP("hw", "501024xxx", "", 1, "71102xxx", 2, "501024xxx999");
			ZSP("hw", "501025xxx", "", 1, "71102xxx", 2, "501025xxx999");
			ZSP("hw", "501026xxx", "", 1, "71102xxx", 2, "501026xxx999");
			ZSP("hw", "501027xxx", "", 1, "71102xxx", 2, "501027xxx999");
			ZSP("hw", "501028xxx", "", 1, "71102xxx", 2, "501028xxx999");
			ZSP("hw", "501029xxx", "", 1, "71102xxx", 2, "501029xxx999");
			ZSP("hw", "502xxx", "", 1, "7810203", 2, "502xxx999"); // Остальные коды расх
			ZSP("hw", "509xxxx", "", 1, "719xxxx", 2, "509xxxx999"); // конто затрат на удалённые него продукты
			ZSP("hw", "531xxx", "", 1, "716xxx", 2, "531xxx999");
			ProgressStop();
		}

		/// <summary>
		/// Left empty, although KO8 still appears in A00's list and in A40.
		/// </summary>
		public void A08()
		{
		}
		

		public void A09()
		{
			/// finish
			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo","KO9");
			ZSINIT("opis","Zamknięcie roku");
			// Most calls put 1 before the second account and 2 before the third; the calls on 492,
			// 490, 737x, 740xxx, 736x and the second 781xxxx call reverse that order.
			ZSP("nw", "40xxx", "", 1, "8601", 2, "40xxx");
			ZSP("nw", "41xxx", "", 1, "8601", 2, "41xxx");
			ZSP("sw", "711xxxxx", "", 1, "490", 2, "711xxxxx"); // Заказы
			ZSP("sw", "715", "", 1, "490", 2, "715"); // Прочая реализация
			ZSP("sw", "716xxx", "", 1, "490", 2, "716xxx"); // Спецотдел
			ZSP("sw", "719xxxx", "", 1, "8601", 2, "719xxxx"); // Издержкы на удалённые нехозяйственые продукты
			ZSP("sm", "492", "", 2, "8601", 1,"492"); //Остальные доходы хозяйственой дейятельности
			ZSP("sw", "781xxxx", "", 1, "780xxxx", 2, "781xxxx"); //Dochody ze sprzedaży składników aktywów zlikwidowanych
			ZSP("sm", "490", "", 2, "8601", 1,"490"); //склад
			ZSP("sm", "701xxxxxxxx", "", 1, "701xxxxxxxx", 2, "8601");
			ZSP("sm", "702xxxxxxxx", "", 1, "702xxxxxxxx", 2, "8601");
			ZSP("sm", "703xxxxxxxx", "", 1, "703xxxxxxxx", 2, "8601");
			ZSP("sm", "706xxxxxxx", "", 1, "706xxxxxxx", 2, "8601"); // "Zaopatrzenie w energię"  в данном случае идёт в убыток
			ZSP("sm", "709xxxxxx", "", 1, "709xxxxxx", 2, "8601"); //Legalizacja i badania
			ZSP("sm", "735xxxxx", "", 1, "735xxxxx", 2, "8601"); // Úprava dokumentacji podatkowej
			ZSP("sw", "737x", "", 2, "737x", 1, "8601"); // Описка в Dokumentacji staen majątku
			ZSP("sw", "740xxx", "", 2, "740xxx", 1, "8601"); // Опять же описка (-) в Podatek od nieruchmosci
			ZSP("sm", "750xx", "", 1, "750xx", 2, "8601");
			ZSP("sm", "760xx", "", 1, "760xx", 2, "8601");
			ZSP("sm", "780xxxx", "", 1, "780xxxx", 2, "8601");
			ZSP("sw", "781xxxx", "", 2, "781xxxx", 1, "8601");
			ZSP("sw", "736x", "", 2, "736x", 1, "8601"); //Описка -(-) Inwentaryzacja
			ZSP("sw", "751xx", "", 1, "8601", 2, "751xx");
			ZSP("sw", "761xx", "", 1, "8601", 2, "761xx");
			ZSP("sw", "871", "", 1, "8601", 2, "871"); // Wynik finansowy
			ZSP("sw", "872xx", "", 1, "8601", 2, "872xx");
			ProgressStop();
		}

		public override void Init()
		{
			// Init returns at once and does no setup of its own.
			return;
		}
	}
}
