
/*
 * Draws a caption and a rule in A00, then in A01 looks up the master record's number and prints it
 * to the right of the caption.
 */
namespace QualaTro.Algor.M1.LantaRex {
	public class OCR06RECEPTURA : AlgorBase
	{
		public void A00()
		{
			font = Tabl("Tahoma", 22, 1);
			// A01 draws with this color, so A00 has to run before A01.
			color = "78;65;135";
			DrawString("Numer trawersy", "font", color, 50, 10);
			DrawRectangle("0;0;0",3,600,5,70,50);
		}

		public void A01()
		{
			T = ReadFieldMaster("id_sl_trawersa");
			SqlSetCommand(@" SELECT numer FROM ocynk.sl_trawersa WHERE id = :_id_sl_trawersa ");
			SqlAddParameterT<long>("_id_sl_trawersa", T[0]);
			SqlOpenQuery();
			TR = ReadSelect();
			DrawString(TR[0].ToString(), "font", color, 605, 10);
		}
		
	}
}
