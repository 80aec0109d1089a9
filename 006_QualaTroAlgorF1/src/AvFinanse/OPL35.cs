/*
 * Event handlers for a fee entry form: edits and deletes are refused, with a message and result
 * set to false, when the row's id_ks_velsavik is set; the year and month picked in CBROKMCF1 are
 * saved; and a record number is built on insert.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvFinanse
{
	/// <summary>Opłaty - nie dekretacja - zapis</summary>
	public class OPL35: AlgorBase
	{
		/// <summary>Wstaw</summary>
		public void A00()
		{
		}
		/// <summary>Uaktualnij</summary>
		public void A04()
		{
		}
		public void A06()
		{
			Tr = (object[])ReadField2("id_ks_velsavik");
			if (Tr[0] != 0)
			{
				ShowM("Nie można poprawiać pozycji zadekretowanych.","Finanse", 0, 2);
				result = false;
			}
		}
		/// <summary>Uaktualnij</summary>
		public void A05()
		{
			// The CBROKMCF1 text is read as a year in characters 0–3 and a month in characters
			// 5–6.
			r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
			m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));
			rodz_faktur = ReadCombo("CBRODZODS");
			SaveField("rok_kal", r_kal);
			SaveField("mc_kal", m_kal);
		}
		/// <summary>Wstawienie</summary>
		public void A09()
		{
			RF = (object[])ReadField("numer_lp", "zlew");
			r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
			m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));
			ReadView(":idfirm");
			rodz_faktur = ReadCombo("CBRODZODS");
			var z = ReadView(":idoddz");
			// The number joins z[0], "WEZ", RF[1], RF[0], the month and the year, with slashes
			// between the last four parts.
			numer = z[0] + "WEZ" + RF[1] + "/" + ToString(RF[0]) + "/" + ToString(m_kal) + "/" + ToString(r_kal);
			SaveField("numer", numer);
		}
		/// <summary>Kasuj</summary>
		public void A11()
		{
			T = (object[])ReadField("id_ks_velsavik");
			// Any non-empty first value blocks deletion.
			if (!IsEmpty(T[0]))
			{
				ShowM("Nie można kasować pozycji zadekretowanych.","Opłaty", 0, 2);
				result = false;
			}
		}
		/// <summary>OnRefreshForm</summary>
		public void A12()
		{
			GridRefreshForm("Opłaty", "OPL30");
		}
		/// <summary>OnRefreshGrid</summary>
		public void A13()
		{
			GridRefresh("OPL35");
		}
	}
}
