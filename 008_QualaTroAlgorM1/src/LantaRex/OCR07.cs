/*
 * Enables or disables three OCR07 buttons from the values read into T. BOCR07SPEC and
 * BOC_AUTOMATYKA follow T[0], and BOCR07RECEPTURA follows T[1]. A00 and A03 repeat the same steps
 * with the same result.
 */
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.LantaRex
{
	public class OCR07 : AlgorBase
	{
		public void A00()
		{
			// T is overwritten here, so the checks see only this read, and T must hold at least
			// two entries for T[1].
			T = ReadField("trawersa", "id_oc_podwieszanie_receptura");
			if (IsEmpty(T[0]))
			{
				EnabledButton("OCR07", "BOCR07SPEC", false);
				EnabledButton("OCR07", "BOC_AUTOMATYKA", false);
			}
			else
			{
				EnabledButton("OCR07", "BOCR07SPEC", true);
				EnabledButton("OCR07", "BOC_AUTOMATYKA", true);
			}
			// This is checked apart from T[0], so BOCR07RECEPTURA can be on while the other two
			// are off.
			if (IsEmpty(T[1]))
			{
				EnabledButton("OCR07", "BOCR07RECEPTURA", false);
			}
			else
			{
				EnabledButton("OCR07", "BOCR07RECEPTURA", true);
			}
		}

		public void A03()
		{
			T = ReadField("trawersa", "id_oc_podwieszanie_receptura");
			if (IsEmpty(T[0]))
			{
				EnabledButton("OCR07", "BOCR07SPEC", false);
				EnabledButton("OCR07", "BOC_AUTOMATYKA", false);
			}
			else
			{
				EnabledButton("OCR07", "BOCR07SPEC", true);
				EnabledButton("OCR07", "BOC_AUTOMATYKA", true);
			}
			if (IsEmpty(T[1]))
			{
				EnabledButton("OCR07", "BOCR07RECEPTURA", false);
			}
			else
			{
				EnabledButton("OCR07", "BOCR07RECEPTURA", true);
			}
		}
	}
}
