/*
 * Fills a grid with mg_slin rows tied to the current master record's id_mg_aslin, optionally
 * filtered by index and name text from a tool strip. A05 first looks up id_mg_aslin through
 * mg_magazyny, then builds a WHERE clause and passes it to GridSelect.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKISR03_naz:AlgorBase
	{
        public void A05()
		{
			this.TGrid = (object[])this.ReadFieldMaster("id_mg_velsavik");
			this.s1 = @"
            		SELECT mag.id_mg_aslin
            		FROM mg_velsavik velsavik
            		JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id AND velsavik.id = :idd
            	";
			this.SqlSetCommand(this.s1);
			this.SqlAddParameter("idd", this.TGrid[0]);
			this.SqlOpenQuery(0, (String)null);
			// TAslin[0] supplies the id_mg_aslin value that every filter branch below appends.
			this.TAslin = (object[])this.ReadSelect(0);
			this.indeks = this.GetToolStripValue("MSLINKROPKISR03", "MSLINKROPKISR03_ind");
			this.nazwa = this.GetToolStripValue("MSLINKROPKISR03", "MSLINKROPKISR03_naz");
			// A tool strip value starting with "+" counts as no filter text.
			if (this.StartsWith(this.indeks, "+"))
				this.indeks = "";
			if (this.StartsWith(this.nazwa, "+"))
				this.nazwa = "";
			this.indeks = this.ReplaceAsci(this.indeks, (int)'\\', 0);
			this.nazwa = this.ReplaceAsci(this.nazwa, (int)'\\', 0);
			// Doubled single quotes keep the text inside its quoted literal in the clause built
			// below.
			this.indeks = Convert.ToString(this.indeks).Replace("'", "''");
			this.nazwa = Convert.ToString(this.nazwa).Replace("'", "''");
			this.wh = "";
			// Each text filter is added only when non-empty, as a case-insensitive regex match
			// (~*). statu = false and the id_mg_aslin match apply in all four branches.
			if (this.Length(this.indeks) > 0)
			{
				if (this.Length(this.nazwa) > 0)
				{
					this.wh = "indek ~* '" + this.indeks + "' and nazwa ~* '" + this.nazwa + "' and statu = false and id_mg_aslin = " + this.ToString(this.TAslin[0]);
				}
				else
				{
					this.wh = "indek ~* '" + this.indeks + "' and statu = false and id_mg_aslin = " + this.ToString(this.TAslin[0]);
				}
			}
			else
			{
				if (this.Length(this.nazwa) > 0)
				{
					this.wh = "nazwa ~* '" + this.nazwa + "' and statu = false and id_mg_aslin = " + this.ToString(this.TAslin[0]);
				}
				else
				{
					this.wh = "statu = false and id_mg_aslin = " + this.ToString(this.TAslin[0]);
				}
			}

			this.pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy";
			this.GridSelect(this.pola, "mg_slin", (string)this.wh, "", "", "", "indek");
			this.GridFirstRec();
		}
	}
}
