/*
 * Toggles the BOC_PACZKA button from the id_kr_paczki field: A00, A01 and A03 each read the field
 * into T, hide the button when it is empty, and otherwise show it.
 */
using System.CodeDom;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LantaRex
{
	public class OCP02 : AlgorBase
	{
		public void A00()
		{
			this.T = base.ReadField(new string[]{"id_kr_paczki"});
			if (IsEmpty(T[0]))
			{
				this.HideButton("BOC_PACZKA", true);
				// The early return keeps the empty case from reaching the call that shows the
				// button.
				return;
			}
			this.HideButton("BOC_PACZKA", false);
		}

		public void A01()
		{
			this.T = base.ReadField(new string[]{"id_kr_paczki"});
			if (IsEmpty(T[0]))
			{
				this.HideButton("BOC_PACZKA", true);
				return;
			}
			this.HideButton("BOC_PACZKA", false);
		}

		public void A03()
		{
			this.T = base.ReadField(new string[]{"id_kr_paczki"});
			if (IsEmpty(T[0]))
			{
				this.HideButton("BOC_PACZKA", true);
				return;
			}
			this.HideButton("BOC_PACZKA", false);
		}
	}
}
