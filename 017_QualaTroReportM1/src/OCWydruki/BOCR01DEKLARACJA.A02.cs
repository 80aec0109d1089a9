/*
 * Draws a closing confirmation block below the current vertical position, with a centred standard
 * name and then date and signature lines, advancing the shared y cursor after each row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
	public partial class BOCR01DEKLARACJA : ReportBase
	{
		public void A02()
		{
			this.y = GetPosY() + 30;
			this.Draw("STR", "Niniejszym potwierdzamy wykonanie usługi cynkowania ogniowego zgodnie z obowiązującą normą", "Verdana", 10, 0, 0, 0, 0, 10, this.y + 2, 0);
			this.y += 6;
			// Subtracting half the bold text width from 105 puts the text's midpoint at 105.
			this.x = 105 - ToInt(LengthText("PN-EN ISO 1461", "Verdana", 12, 1) / 2);
			this.Draw("STR", "PN-EN ISO 1461", "Verdana", 12, 1, 0, 0, 0, this.x, this.y + 2, 0);
			this.y += 6;
			this.Draw("STR", "Cynkowanie ogniowe spełnia wymagania powyżej wymienionej normy.", "Verdana", 10, 0, 0, 0, 0, 10, this.y + 2, 0);
			// Leaves a 30-unit gap before the signature row.
			this.y += 30;
			this.Draw("STR", "Data ..........................................", "Verdana", 9, 0, 0, 0, 0, 10, this.y, 0);
			this.Draw("STR", "Pieczęć i podpis .............................................", "Verdana", 9, 0, 0, 0, 0, 200, this.y, 0, 1);
		}
	}
}
