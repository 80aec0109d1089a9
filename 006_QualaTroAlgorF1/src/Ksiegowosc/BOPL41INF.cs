/*
 * Reads the current record and, when its anuluj field is false or empty, looks up its template
 * path in wpx_oplaty_config by oddz and zlew. It fills the placeholders in two document paths and
 * opens both documents through WordReplaceShow, each with values from wpx_oplaty_info_znaczniki5.
 * It then refreshes the panel's grid.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BOPL41INF : AlgorBase
	{
		public void A00()
		{
			base.T = (object[])base.ReadField(new string[7] { "id", "oddz", "zlew", "lporz", "osoba", "anuluj", "rok" });
			if (!this.IsEmpty(base.T[0]))
			{
				if (this.Coalesce(base.T[5], false) == false)
				{
					base.path = "";
					string infoPath = "";
					base.tt2 = 0;
					base.rr = base.T[6];
					// Before 2020 the refer value is refer1; from 2020 on, refer7 is used, falling
					// back to refer1 when it is null.
					if (base.rr < 2020)
					{
						base.SqlSetCommand(" select trim(coalesce(path_wzor1,''))||'|'||trim(coalesce(path_info1,'')), refer1, coalesce(pole_int1,0),coalesce(pole_int2,0) from wpx_oplaty_config where (oddz,zlew)=(:oddz,:zlew) ", 0);
					}
					else
					{
						base.SqlSetCommand(" select trim(coalesce(path_wzor1,''))||'|'||trim(coalesce(path_info1,'')), coalesce(refer7,refer1), coalesce(pole_int1,0),coalesce(pole_int2,0) from wpx_oplaty_config where (oddz,zlew)=(:oddz,:zlew) ", 0);
					}
					this.SqlAddParameterT<string>("oddz", base.T[1]);
					this.SqlAddParameterT<string>("zlew", base.T[2]);
					base.SqlOpenQuery(0, null);
					base.TT = (object[])base.ReadSelect(0);
					if (base.IsSelect)
					{
						// Each placeholder is replaced by a field of the record, for example ROK
						// becomes the year.
						base.path = base.TT[0];
						base.path = this.Replace(base.path, "info", base.TT[1]);
						base.path = this.Replace(base.path, "LPORZ", this.ToString(base.T[3]));
						base.path = this.Replace(base.path, "OSOBA", base.T[4]);
						base.path = this.Replace(base.path, "ROK", this.ToString(base.T[6]));
						infoPath = base.TT[0];
						// The second path differs only in putting the refer value plus "_20" in
						// place of "info".
						infoPath = this.Replace(infoPath, "info", base.TT[1] + "_20");
						infoPath = this.Replace(infoPath, "LPORZ", this.ToString(base.T[3]));
						infoPath = this.Replace(infoPath, "OSOBA", base.T[4]);
						infoPath = this.Replace(infoPath, "ROK", this.ToString(base.T[6]));
						// Only 2018 reads pole_int1; any other year reads pole_int2. If no config
						// row matches, tt2 stays 0 and the message branch runs.
						if (base.rr == 2018)
						{
							base.tt2 = base.TT[2];
						}
						else
						{
							base.tt2 = base.TT[3];
						}
					}
					base.panelName = base.PanelName();
					if (!this.IsEmpty(base.tt2))
					{
						// For year 2021, ".doc" becomes "2021.doc".
						base.x = base.rr.ToString() + ".doc";
						base.path = this.Replace(base.path, ".doc", base.x);
						base.x = " select v,k from  public.wpx_oplaty_info_znaczniki5( :id, false, true ) x( v text, k text) ";
						this.WordReplaceShow(base.path, base.x, base.T[0], base.panelName, base.T[1] + base.T[2] + "1");
						base.x = base.rr.ToString() + ".doc";
						infoPath = this.Replace(infoPath, ".doc", base.x);
						// This query differs from the first only in its third argument, false
						// instead of true.
						base.x = " select v,k from  public.wpx_oplaty_info_znaczniki5( :id, false, false) x( v text, k text) ";
						this.WordReplaceShow(infoPath, base.x, base.T[0], base.panelName, base.T[1] + base.T[2] + "1");
					}
					else
					{
						base.ShowM("Brak deklaracji wersji pliku", "Komunikat", 0, 2);
					}
					// The grid is refreshed whether or not the documents were opened.
					this.GridRefresh(base.panelName);
				}
			}
		}
	}
}
