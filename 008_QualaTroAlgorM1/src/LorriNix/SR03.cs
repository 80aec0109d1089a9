/*
 * Handles a sales form. A00 reads the document type of the register chosen in the toolbar and
 * shows one of two position columns. A06 and A11 refuse changes once a cash position is linked.
 * A13 and A30 store the chosen warehouse and its id_mg_aslin as view parameters.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
using QualaTro.Algor;
using System.Security.Cryptography;

namespace QualaTro.Algor.M1.LorriNix
{
	public class SR03 : AlgorBase
	{
		
		public void A00()
		{
			base.id_r = base.GetToolStripValue("SR03", "SR03_id_mg_rejestry");
			// Joins the register to its document and returns that document's opera value for the
			// register bound as :id_rej.
			this.s1 = "\r\n                  \tSELECT velsavik.opera\r\n                  \tFROM mg_rejestry rej\r\n                  \tJOIN mg_dowody velsavik ON rej.id_mg_dowody = velsavik.id AND rej.id = :id_rej\r\n            \t";
			this.SqlSetCommand(this.s1);
			this.SqlAddParameterT<long>("id_rej", base.id_r);
			base.SqlOpenQuery(0, null);
			dynamic[] array = base.ReadSelect(0);
			// No register chosen (or one without a document type) gives no row: the columns stay as they are, as on OR02.
			if (array == null) return;
			// For opera "2", id_mg_kpr is shown and id_mg_slin hidden; any other value gives the
			// reverse.
			if (array[0] == "2")
			{
				base.HideColumn("SR03POZ", "id_mg_slin", true);
				base.HideColumn("SR03POZ", "id_mg_kpr", false);
				return;
			}
			base.HideColumn("SR03POZ", "id_mg_slin", false);
			base.HideColumn("SR03POZ", "id_mg_kpr", true);
		}

		
		public void A06()
		{
			this.TGr1 = (object[])base.ReadField2(new string[]{"id_ks_kasa_poz"});
			// A positive id_ks_kasa_poz means a cash payment is linked, so result is set to false
			// after the message.
			if (this.TGr1[0] > 0)
			{
				base.ShowM("Po wykonaniu zapłaty do kasy nie można poprawiać!", "Sprzedaż", 0, 3);
				this.result = false;
			}
		}

		
		public void A10()
		{
			base.FocusPanel("SR03POZ");
		}

		
		public void A11()
		{
			this.TGr2 = (object[])base.ReadField2(new string[]{"id_ks_kasa_poz"});
			if (this.TGr2[0] > 0)
			{
				base.ShowM("Po wykonaniu zapłaty do kasy nie można kasować!", "Sprzedaż", 0, 3);
				this.result = false;
			}
		}

		
		public void A13()
		{
			// Looks up id_mg_aslin on the selected warehouse row, and saves it and the warehouse
			// id before the id_mg_kpr combo is set up.
			this.Tid_mg_aslin = this.GetDTP("mg_magazyny", base.GetToolStripValue("SR03", "SR03_id_mg_magazyny"), "id_mg_aslin");
			this.SaveView(":SR03.id_mg_aslin", this.Tid_mg_aslin[0]);
			this.SaveView(":SR03.id_mg_magazyny", base.GetToolStripValue("SR03", "SR03_id_mg_magazyny"));
			base.GridSetComboSelectPanel("SR03POZ", "id_mg_kpr");
		}

		
		public void A30()
		{
			this.Tid_mg_aslin = this.GetDTP("mg_magazyny", base.GetToolStripValue("SR03", "SR03_id_mg_magazyny"), "id_mg_aslin");
			this.SaveView(":SR03.id_mg_aslin", this.Tid_mg_aslin[0]);
			this.SaveView(":SR03.id_mg_magazyny", base.GetToolStripValue("SR03", "SR03_id_mg_magazyny"));
		}
	}
}
