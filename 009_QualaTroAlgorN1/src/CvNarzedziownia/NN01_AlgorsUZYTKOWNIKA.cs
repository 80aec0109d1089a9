using System.Data.SqlClient;

namespace QualaTro.Algor.N1.CvNarzedziownia
{
	/// <summary>
	/// subrutyna pozycji na złeceniu
	/// </summary>
	public class NN01_sub1 : AlgorBase 
	{
		/// <summary>
		/// Marks this routine as ":sub1" before handing the line to the shared COMBOSUB routine;
		/// the other seven differ only in this name.
		/// </summary>
		public void A03()
		{
			//COMBOSUB
			//:sub1
			my_sub = ":sub1";
			RunAlgor("COMBOSUB", 22);
		}
	}
	/// <summary>
	/// subrutyna pozycji na złeceniu
	/// </summary>
	public class NN01_sub2 : AlgorBase 
	{
		public void A03()
		{
			//COMBOSUB
			//:sub2
			my_sub = ":sub2";
			RunAlgor("COMBOSUB", 22);
		}
	}
	/// <summary>
	/// subrutyna pozycji na złeceniu
	/// </summary>
	public class NN01_sub3 : AlgorBase 
	{
		public void A03()
		{
			//COMBOSUB
			//:sub3
			my_sub = ":sub3";
			RunAlgor("COMBOSUB", 22);
		}
	}
	/// <summary>
	/// subrutyna pozycji na złeceniu
	/// </summary>
	public class NN01_sub4 : AlgorBase 
	{
		public void A03()
		{
			//COMBOSUB
			//:sub4
			my_sub = ":sub4";
			RunAlgor("COMBOSUB", 22);
		}
	}
	/// <summary>
	/// subrutyna pozycji na złeceniu
	/// </summary>
	public class NN01_sub5 : AlgorBase 
	{
		public void A03()
		{
			//COMBOSUB
			//:sub5
			my_sub = ":sub5";
			RunAlgor("COMBOSUB", 22);
		}
	}
	/// <summary>
	/// subrutyna pozycji na złeceniu
	/// </summary>
	public class NN01_sub6 : AlgorBase 
	{
		public void A03()
		{
			//COMBOSUB
			//:sub6
			my_sub = ":sub6";
			RunAlgor("COMBOSUB", 22);
		}
	}
	/// <summary>
	/// subrutyna pozycji na złeceniu
	/// </summary>
	public class NN01_sub7 : AlgorBase 
	{
		public void A03()
		{
			//COMBOSUB
			//:sub7
			my_sub = ":sub7";
			RunAlgor("COMBOSUB", 22);
		}
	}
	/// <summary>
	/// subrutyna pozycji na złeceniu
	/// </summary>
	public class NN01_sub8 : AlgorBase 
	{
		public void A03()
		{
			//COMBOSUB
			//:sub8
			my_sub = ":sub8";
			RunAlgor("COMBOSUB", 22);
		}
	}
	/// <summary>
	/// oblicza cenę fakturowaną, zawierającą marżę
	/// </summary>
	public class NN01CZESCI_cena_fak : AlgorBase 
	{
		public void A03()
		{
			//NN01CZESCI_cena_fak
			//oblicza cenę fakturowaną, zawierającą marżę  
			
			TCen= ReadField("cena_fak","id_mg_slin");
			TRej= ReadFieldMaster("id_na_zlec_rejestry");
					
			// Coalesce turns missing register values into 0.0, so with no threshold set any price
			// at or below zero takes the first margin and any positive price takes the second.
			s1 = @"
            		SELECT
            		coalesce(marza_material,0.0), coalesce(marza_prog,0.0), coalesce(marza_material2,0.0)
            		FROM na_zlec_rejestry
            		WHERE id = :idd
            	 ";
			SqlSetCommand(s1);
			SqlAddParameter("idd",TRej[0]);
			SqlOpenQuery();
			dynamic[] wynik = ReadSelect();
			// Lines that do have a stock item keep their margin unchanged.
			if (IsEmpty(TCen[1])) 
			{
				// Only lines with no stock item get a margin; the threshold check is inclusive, so
				// a price equal to the register's threshold takes the first material margin, e.g.
				// threshold 100 and price 100 gives marza_material.
				if (TCen[0] <= wynik[1]) 
				{
				SaveField("marza",wynik[0]);
				}
				else
				{
				SaveField("marza",wynik[2]);
				}
			}
		}
	}	
}
