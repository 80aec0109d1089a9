/*
 * Two setup routines share one shape: start progress, call ZSINIT with aaa and then key–value
 * pairs (id_ks_oddzial from o, an sdowo code, an opis text), make a fixed list of ZSP or ZSPRT
 * calls, and stop progress. Each list call passes a group string, three digit patterns and the
 * literals 1 and 2, or 1 and 3. Runs of x line up in count across a call's patterns.
 */
using QualaTro.Algor;
using Microsoft.CSharp;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.Koszty.Kosztychm
{
	public partial class ROZKOSZTCHM : ReportBase
	{
		public void A09_old()
		{
			this.ProgressStart();
			// Both routines use this same ZSINIT order and differ only in their sdowo and opis
			// values.
			this.ZSINIT(aaa);
			this.ZSINIT("id_ks_oddzial",o);
			this.ZSINIT("sdowo","K88"); this.ZSINIT("opis","Obroty wewnętrzne 790-793");

			// Here the group is "mm" and the third argument is empty, so 7901 plus seven x pairs
			// with 7921 plus seven x and with 501, the same seven x, then 77.
			this.ZSP("mm","7901xxxxxxx","",1,"7921xxxxxxx",2,"501xxxxxxx77");
			this.ZSP("mm","7902","",1,"7922",2,"50277");
			this.ZSP("mm","7903xx","",1,"7923xx",2,"503xx77");
			this.ZSP("mm","7904","",1,"7924",2,"50477");
			this.ZSP("mm","7905x","",1,"7925x",2,"505x77");
			this.ZSP("mm","79061","",1,"79261",2,"53177");
			this.ZSP("mm","79062","",1,"79262",2,"53277");
			// These two calls pass 3 instead of 2, and their last pattern ends in 1 rather than
			// 77.
			this.ZSP("mm","79071xx","",1,"79271xx",3,"7171xx1");
			this.ZSP("mm","79072xx","",1,"79272xx",3,"7172xx1");
			this.ZSP("mm","7909","",1,"7929",2,"53377");
			this.ZSP("mm","7911","",1,"793131",2,"52777");
			this.ZSP("mm","7912x","",1,"7932x",2,"540x77");
			this.ZSP("mm","7913x","",1,"7933x",2,"541x77");
			this.ZSP("mm","7914","",1,"7934",2,"50777");
			this.ZSP("mm","7915","",1,"7935",2,"54577");
			this.ZSP("mm","7916","",1,"7936",2,"52877");
			this.ZSP("mm","7917","",1,"7937",2,"54477");
			this.ZSP("mm","7918","",1,"7938",2,"50877");
			this.ZSP("mm","7919","",1,"7939",2,"50977");
			this.ProgressStop();
		}
		public void A20_old()
		{
			this.ProgressStart();
			this.ZSINIT(aaa);
			this.ZSINIT("id_ks_oddzial",o);
			this.ZSINIT("sdowo","K89"); this.ZSINIT("opis","Przeniesienie kosztów");

			// Here the group is "sw", the third argument is "..", and last patterns mostly end in
			// 99. ZSPRT replaces ZSP here and in two later calls.
			this.ZSPRT("sw","501xxxxxxx","..",1,"711xxxxxxx1",2,"501xxxxxxx99");
			this.ZSP("sw","502","..",1,"7121",2,"50299");
			this.ZSP("sw","503xx","..",1,"713xx1",2,"503xx99");
			this.ZSP("sw","504","..",1,"7141",2,"50499");
			this.ZSPRT("sw","505x","..",1,"715x1",2,"505x99");
			// Unlike its neighbours, this call passes an empty third argument, and its last
			// pattern keeps no 99 suffix.
			this.ZSP("sw","526xx","",1,"726xx1",2,"526xx");
			this.ZSP("sw","527","..",1,"7271",2,"52799");
			this.ZSP("sw","531","..",1,"71611",2,"53199");
			this.ZSP("sw","532","..",1,"71621",2,"53299");
			this.ZSP("sw","533","..",1,"7181",2,"53399");
			this.ZSPRT("sw","500xxxx","..",1,"710xxxx1",2,"500xxxx99");
			this.ZSP("sw","5351xx","..",1,"7171xx1",2,"5351xx99");
			this.ZSP("sw","5352xx","..",1,"7172xx1",2,"5352xx99");
			this.ZSP("sw","540x","..",1,"728x1",2,"540x99");
			this.ZSP("sw","541x","..",1,"734x1",2,"541x99");
			this.ZSP("sw","542","..",1,"7351",2,"54299");
			this.ZSP("sw","528","..",1,"7251",2,"52899");
			this.ZSP("sw","544","..",1,"7391",2,"54499");
			this.ZSP("sw","545","..",1,"7361",2,"54599");
			this.ZSP("sw","547xx","..",1,"737xx1",2,"547xx99");
			this.ZSP("sw","507","..",1,"7431",2,"50799");
			this.ZSP("sw","508","..",1,"7451",2,"50899");
			this.ZSP("sw","509","..",1,"7471",2,"50999");
			this.ZSP("sw","506","..",1,"7191",2,"50699");
			// The list ends by pairing 525 with a plain 860 that has no x positions.
			this.ZSP("sw","525","..",1,"860",2,"52599");

			this.ProgressStop();

		}
	}
}
