/*
 * Eight classes each pass the name COMBOSUB to the inherited RunAlgor after setting the inherited
 * my_sub field to their own ":subN" tag. Classes sub1 to sub4 have only A03, which passes 2.
 * Classes sub5 to sub8 also have A01, which passes 4. Each method assigns my_sub right before its
 * call, so the class's own tag is in place when RunAlgor starts, whichever method runs first.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.CvBudzetowanie
{
	public class DR01BS_sub1: AlgorBase
	{
		public void A03()
		{
			my_sub=":sub1";
			RunAlgor("COMBOSUB", 2);
		}
	}
	
	public class DR01BS_sub2: AlgorBase
	{
		public void A03()
		{
			my_sub=":sub2";
			RunAlgor("COMBOSUB", 2);
		}
	}
	
	public class DR01BS_sub3: AlgorBase
	{
		public void A03()
		{
			my_sub=":sub3";
			RunAlgor("COMBOSUB", 2);
		}
	}
	
	public class DR01BS_sub4: AlgorBase
	{
		public void A03()
		{
			my_sub=":sub4";
			RunAlgor("COMBOSUB", 2);
		}
	}
	
	public class DR01BS_sub5: AlgorBase
	{
		public void A01()
		{
			my_sub=":sub5";
			RunAlgor("COMBOSUB", 4);
		}
		public void A03()
		{
			my_sub=":sub5";
			RunAlgor("COMBOSUB", 2);
		}
	}
	
	public class DR01BS_sub6: AlgorBase
	{
		public void A01()
		{
			my_sub=":sub6";
			RunAlgor("COMBOSUB", 4);
		}
		public void A03()
		{
			my_sub=":sub6";
			RunAlgor("COMBOSUB", 2);
		}
	}
	
	public class DR01BS_sub7: AlgorBase
	{
		public void A01()
		{
			my_sub=":sub7";
			RunAlgor("COMBOSUB", 4);
		}
		public void A03()
		{
			my_sub=":sub7";
			RunAlgor("COMBOSUB", 2);
		}
	}
	
	public class DR01BS_sub8: AlgorBase
	{
		public void A01()
		{
			my_sub=":sub8";
			RunAlgor("COMBOSUB", 4);
		}
		public void A03()
		{
			my_sub=":sub8";
			RunAlgor("COMBOSUB", 2);
		}
	}
}
