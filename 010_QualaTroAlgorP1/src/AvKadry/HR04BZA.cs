/*
 * Refuses changes to records under an archived month and draws a component name. A04, A06 and A11
 * each look up the year and month of the master ka_harmpla row. They pass these to RMKalArchiw
 * with "P1". When that returns true, they show a message that adding, editing or deleting is not
 * allowed there and set result to false. A03, also reached through A10, draws the current record's
 * component name. All methods share inherited fields and query slot 0.
 */
namespace QualaTro.Algor.P1.AvKadry
{
	public class HR04BZA : AlgorBase
	{
		#region 片段1

        
		/// <summary>
		/// Draws nothing when there are no records or the current record has an empty id_skladnika;
		/// otherwise it looks up nazskl for that id and draws it at (10,20) in color2.
		/// </summary>
		public void A03()
		{
            il = RecCount();
            if (il > 0)
            {
                T = (object[])(ReadField(new string[] { "id_skladnika" }));
                if (!IsEmpty(T[0]))//Czy maseteraz skladnikow, jesli nie to nic nie drukuj
                {
                    SqlSetCommand(" SELECT nazskl FROM skladniki WHERE id=:_id ", 0);
                    SqlAddParameter("_id", T[0]);
                    SqlOpenQuery(0);
                    G = (object[])(ReadSelect(0));
                    font = Tabl(new object[] { "Verdana", 9, 1 });
                    color = (object)"0;0;0";
                    color1 = (object)"0;64;128";
                    color2 = (object)"0;128;0";
                    DrawString(G[0], "font", color2, 10, 20);
                }
            }
		}

		#endregion

		#region 片段2

        public void A04()
		{
            B = (object[])(ReadFieldMaster(new string[] { "id" }));
            // G[0] is rok and G[1] is mc, following the SELECT column order.
            SqlSetCommand(" SELECT rok,mc FROM ka_harmpla WHERE id=:_id ", 0);
            SqlAddParameter("_id", B[0]);
            SqlOpenQuery(0);
            G = (object[])(ReadSelect(0));
            r = ToInt(G[0]);
            m = ToInt(G[1]);
            TN = RMKalArchiw("P1", r, m);
            // When the month is not archived, this method leaves result unchanged.
            if (TN)
            {
                ShowM("W archiwalnym miesiącu nie można dopisywać", "Komunikat", 0, 2);
                result = false;
                return;
            }
		}

		#endregion

		#region 片段3

        public void A06()
		{
            B = (object[])(ReadFieldMaster(new string[] { "id" }));
            SqlSetCommand(" SELECT rok,mc FROM ka_harmpla WHERE id=:_id ", 0);
            SqlAddParameter("_id", B[0]);
            SqlOpenQuery(0);
            G = (object[])(ReadSelect(0));
            r = ToInt(G[0]);
            m = ToInt(G[1]);
            TN = RMKalArchiw("P1", r, m);
            if (TN)
            {
                ShowM("W archiwalnym miesiącu nie można edytować", "Komunikat", 0, 2);
                result = false;
                return;
            }
		}

		#endregion

		#region 片段4

        public void A10()
		{

            A03();
		}

		#endregion

		#region 片段5

        public void A11()
		{
            B = (object[])(ReadFieldMaster(new string[] { "id" }));
            SqlSetCommand(" SELECT rok,mc FROM ka_harmpla WHERE id=:_id ", 0);
            SqlAddParameter("_id", B[0]);
            SqlOpenQuery(0);
            G = (object[])(ReadSelect(0));
            r = ToInt(G[0]);
            m = ToInt(G[1]);
            TN = RMKalArchiw("P1", r, m);
            if (TN)
            {
                ShowM("W archiwalnym miesiącu nie można kasować", "Komunikat", 0, 2);
                result = false;
                return;
            }
		}

		#endregion
	}
}
