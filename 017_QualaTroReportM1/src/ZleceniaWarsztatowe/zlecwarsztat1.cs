/*
 * Selects the repair orders to print, either every row picked in the grid or the single id held by
 * the current panel, stores each id as the view parameter :ZLEC_id and calls A09, which runs
 * algorithm 90 and then A01 to A04 in that order.
 */
using QualaTro.Algor;
using System.Data.Odbc;
using System.Linq;
using System.Web;

namespace QualaTro.Report.M1.ZleceniaWarsztatowe
{
  public partial class ZLECWARSZTAT1 : ReportBase
  {
    private dynamic pozY;
    private dynamic RazN;
    private dynamic ZLEC_id;

		public void A90()
		{
			// Dane spolki do naglowka raportu

			SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ",0);
			SqlOpenQuery(0);
			TFirma = (object[])ReadSelect(0);
		}

		public void A00()
		{
			// Zlec_id

			panelNameMulti="";
			n_s_old=0;
			panelName=PanelName();
			string pTable=" select id"+
				" from na_zlec_naprawy where 1=1 order by numer ";

			st=GridSelRow();
			if (!IsEmpty(st))
			{
				panelNameMulti="NN04Multi";
				pTable=Replace(pTable,"1=1"," id in ("+st+")");
				SqlSetCommand(pTable,0);
				SqlOpenQuery(25);
				b_start=0;
				dynamic TDataIn;
				while (SqlRead(25,out TDataIn))
				{
					// Only records after the first get a header, a new page and a new part.
					if (b_start>0)
					{
						Header(raportShort,11);
						NowaStrona();
						PartAdd(true);
					}
					b_start=b_start+1;

					ZLEC_id=TDataIn[0];
					SaveView(":ZLEC_id",ZLEC_id);

					A09();
					b_start=b_start+1;
				}
				return;
			}

			if (panelName=="NN04")
			{
				// If the panel is neither NN04 nor NN01, ZLEC_id keeps its earlier value.
				ZLEC_id=GetVar("NN04.id");
			}

			if (panelName=="NN01")
			{
				ZLEC_id=GetVar("NN01.id");
			}

			SaveView(":ZLEC_id",ZLEC_id);

			A09();
		}


		public  void A09()
		{
			RunAlgor(raportShort,90);
			A01();
			A02();
			A03();
			A04();
		}

  }
}
