/*
 * A00 stores a font and colour, then draws the 'Numer trawersy' label and a rectangle; A01 writes
 * the master nr_trawersa value beside the label, reusing the colour that A00 set.
 */
using System.CodeDom;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LantaRex
{
	public class OCP03RECEPTURA : AlgorBase
	{
		public void A00()
		{
			this.font = base.Tabl(new object[]{"Tahoma", 22, 1});
			this.color = "78;65;135";
			this.DrawString("Numer trawersy", "font", this.color, 50, 10);
			base.DrawRectangle("0;0;0", 3, 600, 5, 70, 50);
		}

		public void A01()
		{
			this.TR = base.ReadFieldMaster(new string[]{"nr_trawersa"});
			this.DrawString(ToString(TR[0]), "font", this.color, 605, 10);
		}
	}
}
