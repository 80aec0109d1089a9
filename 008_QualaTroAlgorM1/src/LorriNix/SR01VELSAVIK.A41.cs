/*
 * Reads a record id from the SR01VELSAVIK panel, fetches six sums for it with one database
 * function call, and draws them there as two columns of three values.
 */
using System.Data.Common;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.LorriNix
{
	public partial class SR01VELSAVIK : AlgorBase
	{
		public void A41()
		{
			font2 = Tabl("Verdana", 9, 0);
			color2 = "0;0;0";
			maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00" ;

			Tdow = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
			var t = Tabl( "", "", 0, 0, 0, 0, 0, 0, 0);

			Tid =  ReadFieldPanel("SR01VELSAVIK", "id");
			// An empty id is replaced with 0, so the query parameter always has a value.
			if (IsEmpty(Tid[0])){ Tid = Tabl(0); }

			// The function result is indexed as an array, and its first six elements become six
			// columns of one row.
			SqlSetCommand (" select x[1], x[2], x[3], x[4], x[5], x[6] from ( select mg.faktura_velsavik_sumy(:id_sprz) as x ) x  " );
			SqlAddParameter("id_sprz", Tid[0]);

			SqlOpenQuery();
			var v = ReadSelect();

			// Row values 0–2 go to Tdow slots 6–8 and values 3–5 go to t slots 6–8.
			Tdow[6] = v[0]; Tdow[7] = v[1]; Tdow[8] = v[2];  t[6] = v[3]; t[7] = v[4]; t[8] = v[5];

			// The first column is drawn at x 200, on rows at y 70, 90 and 110.
			DrawStringPanel("SR01VELSAVIK", Format(Tdow[6], maska2), "font2", color2, 200, 70, 1, 0);	  
			DrawStringPanel("SR01VELSAVIK", Format(Tdow[7], maska2), "font2", color2, 200, 90, 1, 0);	
			DrawStringPanel("SR01VELSAVIK", Format(Tdow[8], maska2), "font2", color2, 200, 110, 1, 0);	
			
			// The second column is drawn at x 320, on the same rows.
			DrawStringPanel("SR01VELSAVIK", Format (t[6], maska2), "font2", color2, 320, 70, 1, 0);  
			DrawStringPanel("SR01VELSAVIK", Format (t[7], maska2), "font2", color2, 320, 90, 1, 0);  
			DrawStringPanel("SR01VELSAVIK", Format (t[8], maska2), "font2", color2, 320, 110, 1, 0);  
			

		}
	}

}
