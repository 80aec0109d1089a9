/*
 * Runs a fixed sequence of cost groups (521x, then 520, then 529) through the report base's ZS
 * helpers. Each group follows the same order of calls. ZSO reads one "sw" or "mw" value into ll
 * and several "mm" values that are summed into lm. ZSWSP then receives ll and lm, and ZSN is
 * called once for each "mm" pattern of the group. Settings made through ZSINIT ("pz", "cpz",
 * "opis") are placed between these calls, so their position relative to each ZSO and ZSN call
 * matters.
 */
namespace QualaTro.Algor.Koszty.Kosztychm
{
	public partial class ROZKOSZTCHM : QualaTro.Algor.ReportBase
	{

		public void A05()
		{
			// Paired with ProgressStop as the final call, so every group runs between the two.
			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo", "K84");
			// "opis" is set once here for all 521x groups and replaced only at the 520 and 529
			// groups.
			ZSINIT("opis", "Koszty ogólne 521");
			// A 5217 group begins here, and later groups repeat its shape: ll, then lm, then
			// ZSWSP(ll, lm), then the ZSN calls.
			ll = ZSO("sw", "5217", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			// Patterns come in pairs: a "70…" pattern with ".." as the last argument, and a "79…"
			// pattern one character longer with "" as the last argument, e.g. "7017......" (10
			// chars) and "79017......" (11 chars).
			x5 = ZSO("mm", "7017......", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			x6 = ZSO("mm", "79017......", "");
			lm = x5 + x6;
			// ZSWSP is called before the group's ZSN calls, each time with the totals just
			// computed for that group.
			ZSWSP(ll, lm);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			// The ZSN source pattern repeats the ZSO pattern with x in place of each dot, e.g.
			// "7017......" becomes "7017xxxxxx". The last string is the group code plus "88"
			// ("5217" gives "521788"). The first ZSN call of every group passes true as the first
			// flag, and the last passes true as the second.
			ZSN("mm", "7017xxxxxx", "..", 1, "5017xxxxxx07", 2, "521788", true, false);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			ZSN("mm", "79017xxxxxx", "", 1, "5017xxxxxx07", 2, "521788", false, true);
			ll = ZSO("sw", "5218", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			x1 = ZSO("mm", "7018......", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			x2 = ZSO("mm", "79018......", "");
			// No ZSINIT call comes between this line and the "--" setting above, so these calls
			// follow it.
			x3 = ZSO("mm", "70718.", "..");
			x4 = ZSO("mm", "790718.", "");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			x7 = ZSO("mm", "7013......", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			x8 = ZSO("mm", "79013......", "");
			// The 7013 patterns summed here reappear in the 5213 and 529 groups, so editing them
			// changes several totals.
			lm = x1 + x2 + x3 + x4 + x7 + x8;
			ZSWSP(ll, lm);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			ZSN("mm", "7018xxxxxx", "..", 1, "5018xxxxxx07", 2, "521888", true, false);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			ZSN("mm", "79018xxxxxx", "", 1, "5018xxxxxx07", 2, "521888", false, false);
			// Targets for the 707… sources take their middle digits from the source, e.g. "70718x"
			// maps to "53518x63". The 7072… sources at the 5213, 5215 and 5219 groups end in "08"
			// instead.
			ZSN("mm", "70718x", "..", 1, "53518x63", 2, "521888", false, false);
			ZSN("mm", "790718x", "", 1, "53518x63", 2, "521888", false, false);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			ZSN("mm", "7013xxxxxx", "..", 1, "5013xxxxxx07", 2, "521888", false, false);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			ZSN("mm", "79013xxxxxx", "", 1, "5013xxxxxx07", 2, "521888", false, true);
			ll = ZSO("sw", "5213", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			x1 = ZSO("mm", "7013......", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			x2 = ZSO("mm", "79013......", "");
			x3 = ZSO("mm", "70711.", "..");
			x4 = ZSO("mm", "790711.", "");
			y1 = ZSO("mm", "70721.", "..");
			y2 = ZSO("mm", "790721.", "");
			lm = x1 + x2 + x3 + x4 + y1 + y2;
			ZSWSP(ll, lm);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			ZSN("mm", "7013xxxxxx", "..", 1, "5013xxxxxx07", 2, "521388", true, false);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			ZSN("mm", "79013xxxxxx", "", 1, "5013xxxxxx07", 2, "521388", false, false);
			ZSN("mm", "70711x", "..", 1, "53511x63", 2, "521388", false, false);
			ZSN("mm", "790711x", "", 1, "53511x63", 2, "521388", false, false);
			ZSN("mm", "70721x", "..", 1, "53521x08", 2, "521388", false, false);
			ZSN("mm", "790721x", "", 1, "53521x08", 2, "521388", false, true);
			ll = ZSO("sw", "5212", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			x1 = ZSO("mm", "7012......", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			x2 = ZSO("mm", "79012......", "");
			x3 = ZSO("mm", "707122", "..");
			x4 = ZSO("mm", "7907122", "");
			lm = x1 + x2 + x3 + x4;
			ZSWSP(ll, lm);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			ZSN("mm", "7012xxxxxx", "..", 1, "5012xxxxxx07", 2, "521288", true, false);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			ZSN("mm", "79012xxxxxx", "", 1, "5012xxxxxx07", 2, "521288", false, false);
			ZSN("mm", "707122", "..", 1, "53512263", 2, "521288", false, false);
			ZSN("mm", "7907122", "", 1, "53512263", 2, "521288", false, true);
			ll = ZSO("sw", "5214", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			x1 = ZSO("mm", "7014......", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			x2 = ZSO("mm", "79014......", "");
			x3 = ZSO("mm", "707142", "..");
			x4 = ZSO("mm", "7907142", "");
			lm = x1 + x2 + x3 + x4;
			ZSWSP(ll, lm);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			ZSN("mm", "7014xxxxxx", "..", 1, "5014xxxxxx07", 2, "521488", true, false);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			ZSN("mm", "79014xxxxxx", "", 1, "5014xxxxxx07", 2, "521488", false, false);
			ZSN("mm", "707142", "..", 1, "53514263", 2, "521488", false, false);
			ZSN("mm", "7907142", "", 1, "53514263", 2, "521488", false, true);
			ll = ZSO("sw", "5215", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			x1 = ZSO("mm", "7015......", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			x2 = ZSO("mm", "79015......", "");
			x3 = ZSO("mm", "70715.", "..");
			x4 = ZSO("mm", "790715.", "");
			// x9 is fixed at zero but is still part of the sum, so lm equals the six ZSO results.
			x9 = 0m;
			y1 = ZSO("mm", "70725.", "..");
			y2 = ZSO("mm", "790725.", "");
			lm = x1 + x2 + x3 + x4 + x9 + y1 + y2;
			wsp = ZSWSP(ll, lm);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			ZSN("mm", "7015xxxxxx", "..", 1, "5015xxxxxx07", 2, "521588", true, false);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			ZSN("mm", "79015xxxxxx", "", 1, "5015xxxxxx07", 2, "521588", false, false);
			ZSN("mm", "70715x", "..", 1, "53515x63", 2, "521588", false, false);
			ZSN("mm", "70725x", "..", 1, "53525x08", 2, "521588", false, false);
			ZSN("mm", "790725x", "", 1, "53525x08", 2, "521588", false, false);
			ZSN("mm", "790715x", "", 1, "53515x63", 2, "521588", false, true);
			ll = ZSO("sw", "5219", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			x1 = ZSO("mm", "7019......", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			x2 = ZSO("mm", "79019......", "");
			x3 = ZSO("mm", "70719.", "..");
			x4 = ZSO("mm", "790719.", "");
			x9 = 0m;
			y1 = ZSO("mm", "70729.", "..");
			y2 = ZSO("mm", "790729.", "");
			lm = x1 + x2 + x3 + x4 + x9 + y1 + y2;
			wsp = ZSWSP(ll, lm);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			ZSN("mm", "7019xxxxxx", "..", 1, "5019xxxxxx07", 2, "521988", true, false);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			ZSN("mm", "79019xxxxxx", "", 1, "5019xxxxxx07", 2, "521988", false, false);
			ZSN("mm", "70719x", "..", 1, "53519x63", 2, "521988", false, false);
			ZSN("mm", "70729x", "..", 1, "53529x08", 2, "521988", false, false);
			ZSN("mm", "790729x", "", 1, "53529x08", 2, "521988", false, false);
			ZSN("mm", "790719x", "", 1, "53519x63", 2, "521988", false, true);
			ZSINIT("opis", "Koszty ogólne 520");
			ll = ZSO("sw", "520", "..");
			// For the 520 group the source is "mw" and only one ZSN call follows, so that call
			// passes true for both flags.
			x1 = ZSO("mw", "500....", "..");
			lm = x1;
			ZSWSP(ll, lm);
			ZSN("mw", "500xxxx", "..", 1, "500xxxx07", 2, "52088", true, true);
			ZSINIT("opis", "Koszty ogólne 529");
			ll = ZSO("mw", "529", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			// x1 and x3 are set to zero, and lm adds only x2, x4, x5 and x6.
			x1 = 0d;
			x2 = ZSO("mm", "7018......", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			x3 = 0d;
			x4 = ZSO("mm", "79018......", "");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			x5 = ZSO("mm", "7013......", "..");
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			x6 = ZSO("mm", "79013......", "");
			lm = x2 + x4 + x5 + x6;
			ZSWSP(ll, lm);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			// These targets end in "12" rather than "07", although the sources are the same
			// 7018/7013 patterns used by the 5218 group.
			ZSN("mm", "7018xxxxxx", "..", 1, "5018xxxxxx12", 2, "52988", true, false);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			ZSN("mm", "79018xxxxxx", "", 1, "5018xxxxxx12", 2, "52988", false, false);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "66");
			ZSN("mm", "7013xxxxxx", "..", 1, "5013xxxxxx12", 2, "52988", false, false);
			ZSINIT("pz", 11);
			ZSINIT("cpz", "--");
			ZSN("mm", "79013xxxxxx", "", 1, "5013xxxxxx12", 2, "52988", false, true);
			// Ends the progress started at the first line of the method.
			ProgressStop();
		}
	}

}
