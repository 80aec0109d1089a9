/*
 * Fills the account, eight sub fields and description (from nazwa) from the sl_obiekt row for the
 * chosen id and locks the sub columns, or unlocks them when no id is set.
 */
namespace QualaTro.Algor.B1.CvBudzetowanie
{
	public class DR01BS_id_sl_obiekt: AlgorBase
	{
		public void A02 ()
		{
			TS= ReadField("id_sl_obiekt");
			if(!IsEmpty(TS[0]))
			{
			SqlSetCommand(@" SELECT konto,sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8,nazwa FROM sl_obiekt WHERE id = :ido ");
			SqlAddParameter("ido",TS[0]);
			SqlOpenQuery();
			OB=ReadSelect();
			// OB indexes follow the SELECT column order, so OB[9] is nazwa.
			SaveField("opis",OB[9],"konto",OB[0],"sub1",OB[1],"sub2",OB[2],"sub3",OB[3],"sub4",OB[4],"sub5",OB[5],"sub6",OB[6],"sub7",OB[7],"sub8",OB[8]);
			EnableColumn("sub1",false);EnableColumn("sub2",false);EnableColumn("sub3",false);EnableColumn("sub4",false);EnableColumn("sub5",false);
			EnableColumn("sub6",false);EnableColumn("sub7",false);EnableColumn("sub8",false);
			}
			else
			{
			EnableColumn("sub1",true);EnableColumn("sub2",true);EnableColumn("sub3",true);EnableColumn("sub4",true);EnableColumn("sub5",true);
			EnableColumn("sub6",true);EnableColumn("sub7",true);EnableColumn("sub8",true);
			}
		}
	}
}
