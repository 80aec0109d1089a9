/*
 * Adds two members to the partial report class. A15 prints one N-minus-Z totals row through DruP.
 * A99 sets the report's option, date and filter fields to fixed starting values.
 */
using QualaTro.Algor;
#pragma warning disable CS1591
#pragma warning disable CS1634, CS1691
#pragma warning disable CS0618, CS0612

namespace QualaTro.Report.F1.RozPln
{
public partial class KONTRROZFAK:QualaTro.Algor.ReportBase
{
	public void A15()
	{
		// The totals row is printed only when lp_5 is above 1.
		if (lp_5>1)
		{
			// The third amount is the first minus the second: with t5n[8]=10, t5z[8]=4, t5n[9]=3
			// and t5z[9]=1, the row shows 6, 2 and 4.
			DruP("p05","","","","","","","OGÓŁEM N-Z","",t5n[8]-t5z[8],t5n[9]-t5z[9],t5n[8]-t5z[8]-t5n[9]+t5z[9]);
		}
	}
	public void A99()
	{
		x=1;
		d=DataNowS("yyyy-MM-dd");
		d=DataNowD();
		// dzien takes the DataNowD value, because that assignment replaces the string from
		// DataNowS.
		dzien=d;
		a_b="B";
		f12=1;
		odset=false;
		sodset="";
		sodset1="";
		sodset2="";
		odsetw=false;
		sodsetw="";
		sodsetw1="";
		sodsetw2="";
		odset_zw=false;
		syntet=false;
		saldo_fak="";
		saldo_fak1="";
		saldo_fak2="";
		d_fak="";
		d_fak1="";
		d_fak2="";
		d_zap="";
		d_zap1="";
		d_zap2="";
		d_ter="";
		d_ter1="";
		d_ter2="";
		r_kalf="";
		r_kalf1="";
		r_kalf2="";
		m_kalf="";
		m_kalf1="";
		m_kalf2="";
		r_kalz="";
		r_kalz1="";
		r_kalz2="";
		m_kalz="";
		m_kalz1="";
		m_kalz2="";
		nr_akwiz="";
		nr_zlece="";
		opis="";
		sd="";
		skonta="";
		skonta1="";
		skonta2="";
		skompen="";
		skompen1="";
		skompen2="";
		// nip alone is reset to null rather than to an empty string.
		nip=null;
		naz_kon="";
		miejsce_kon="";
		WarSelekt="";
		union_fz="T";
	}
}
}
#pragma warning restore CS1591
