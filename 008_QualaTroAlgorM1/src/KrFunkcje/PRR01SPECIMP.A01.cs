/*
 * Imports rows from an open spreadsheet into the database. A01 opens a sheet and reads 15 cells
 * from each row, starting at row 2. For each row whose first cell is not empty, it calls the
 * kraty.kro_imp_spec database function with those cells and the row number. Any non-empty text the
 * function returns is shown as a message. After all rows are processed, the PRR01SPEC grid is
 * refreshed. Steps pass data through instance fields of the partial class (v, dane, s1, KOM and
 * the counters) rather than locals.
 */
using System;


namespace QualaTro.Algor.M1.KrFunkcje
{
	public partial class PRR01SPECIMP : AlgorBase
	{
		public void A01()
		{
			this.n = base.NULL;
			// v holds one row's cells. The index num-1 maps the 1-based column numbers to slots 0
			// to 14, so v needs at least as many slots as kolumny.
			this.v = base.Tabl(new Object[15]);
			this.x = base.XlsOpen(0);
			// Any result other than 1 from XlsOpen ends the import after the message, and nothing
			// else runs, including the grid refresh.
			if (Convert.ToBoolean(this.x != 1))
			{
				base.ShowM("Import anulowany.", "Kraty", 0, 0);
			}
			else
			{
				this.kolumny = base.XlsColumnCount();
				// The count read above is replaced here, so the inner loop always reads columns 1
				// to 15. That matches the 15 slots of v and the parameters _v0 to _v14.
				this.kolumny = 15;
				this.rekordy = base.XlsRowCount();
				// Row numbering is 1-based and the loop starts at 2, so row 1 is never read. If
				// XlsRowCount returns less than 2, no rows are imported but the grid is still
				// refreshed.
				int number = 2;
				while (Convert.ToBoolean(number <= this.rekordy))
				{
					int num = 1;
					do
					{
						this.dane = base.XlsRead(number, num);
						this.v[num - 1] =  this.dane;
						num++;
					}
					while (Convert.ToBoolean(num <= this.kolumny));
					// Rows with an empty first cell are skipped without any database call, and the
					// loop carries on with the next row instead of stopping.
					if (Convert.ToBoolean(!this.IsEmpty(this.v[0])))
					{
						// Uses named parameters with PostgreSQL casts; every cell is sent as text,
						// and any conversion to other types is left to the function.
						this.s1 = "\r\n            \t\t\t\tSELECT kraty.kro_imp_spec(" +
                                    ":_id_kro_zlec::bigint,:_lp,:_v0::text,:_v1::text,:_v2::text,:_v3::text,:_v4::text," +
                                    ":_v5::text,:_v6::text,:_v7::text,:_v8::text,:_v9::text,:_v10::text,:_v11::text," +
                                    ":_v12::text,:_v13::text,:_v14::text" +
                                   ")\r\n            \t\t\t";
                        this.SqlSetCommand(this.s1);
                        this.SqlAddParameterT<Int64>("_id_kro_zlec", this.T[0]);
                        // _lp is the sheet row number, not a count of imported rows. Skipped rows
                        // still advance it, so the third row actually imported may be sent as 7.
                        this.SqlAddParameterT<Int32>("_lp", number);
                        if (this.IsEmpty(this.v[0]))
                        {
                            this.SqlAddParameterT<String>("_v0", "%");
                        }
                        else this.SqlAddParameterT<String>("_v0", this.v[0]);
                        // An empty cell is sent as the string "%" rather than as null or empty
                        // text.
                        if (this.IsEmpty(this.v[1]))
                        {
                            this.SqlAddParameterT<String>("_v1", "%");
                        }
                        else this.SqlAddParameterT<String>("_v1", this.v[1]);
                        if (this.IsEmpty(this.v[2]))
                        {
                            this.SqlAddParameterT<String>("_v2", "%");
                        }
                        else this.SqlAddParameterT<String>("_v2", this.v[2]);
                        if (this.IsEmpty(this.v[3]))
                        {
                            this.SqlAddParameterT<String>("_v3", "%");
                        }
                        else this.SqlAddParameterT<String>("_v3", this.v[3]);
                        if (this.IsEmpty(this.v[4]))
                        {
                            this.SqlAddParameterT<String>("_v4", "%");
                        }
                        else this.SqlAddParameterT<String>("_v4", this.v[4]);
                        if (this.IsEmpty(this.v[5]))
                        {
                            this.SqlAddParameterT<String>("_v5", "%");
                        }
                        else this.SqlAddParameterT<String>("_v5", this.v[5]);
                        if (this.IsEmpty(this.v[6]))
                        {
                            this.SqlAddParameterT<String>("_v6", "%");
                        }
                        else this.SqlAddParameterT<String>("_v6", this.v[6]);
                        if (this.IsEmpty(this.v[7]))
                        {
                            this.SqlAddParameterT<String>("_v7", "%");
                        }
                        else this.SqlAddParameterT<String>("_v7", this.v[7]);
                        if (this.IsEmpty(this.v[8]))
                        {
                            this.SqlAddParameterT<String>("_v8", "%");
                        }
                        else this.SqlAddParameterT<String>("_v8", this.v[8]);
                        if (this.IsEmpty(this.v[9]))
                        {
                            this.SqlAddParameterT<String>("_v9", "%");
                        }
                        else this.SqlAddParameterT<String>("_v9", this.v[9]);
                        if (this.IsEmpty(this.v[10]))
                        {
                            this.SqlAddParameterT<String>("_v10", "%");
                        }
                        else this.SqlAddParameterT<String>("_v10", this.v[10]);
                        if (this.IsEmpty(this.v[11]))
                        {
                            this.SqlAddParameterT<String>("_v11", "%");
                        }
                        else this.SqlAddParameterT<String>("_v11", this.v[11]);
                        if (this.IsEmpty(this.v[12]))
                        {
                            this.SqlAddParameterT<String>("_v12", "%");
                        }
                        else this.SqlAddParameterT<String>("_v12", this.v[12]);
                        if (this.IsEmpty(this.v[13]))
                        {
                            this.SqlAddParameterT<String>("_v13", "%");
                        }
                        else this.SqlAddParameterT<String>("_v13", this.v[13]);
                        if (this.IsEmpty(this.v[14]))
                        {
                            this.SqlAddParameterT<String>("_v14", "%");
                        }
                        else this.SqlAddParameterT<String>("_v14", this.v[14]);

                        // The function's result is read as a row of values, and only its first
                        // value is used.
                        base.SqlOpenQuery(0);
                        this.KOM = (Object[])base.ReadSelect(0);
                        // A non-empty first value is shown as a message for this row. Once the
                        // message call returns, the loop goes on to the next row.
                        if (Convert.ToBoolean(!this.IsEmpty(this.KOM[0])))
                        {
                            this.ShowM(this.KOM[0], "Kraty", 0, 0);
                        }
                    }
					number++;
				}
				// The refresh runs once, after the last row, so the grid is not updated while rows
				// are still being imported.
				base.GridRefresh("PRR01SPEC");
			}
		}
		// End of method PRR01SPECIMP.A01()
		
		
	}
}
