/*
 * Assigns a room (A00) or a dysponent (A01) to one or more records, after the user confirms and
 * picks the value from a combo box. Both methods follow the same path: read the current id, ask
 * for confirmation, collect the selected grid rows, run an update, then refresh the grid. The
 * panel name decides which table is updated and which grid is refreshed.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.S1.Srodki
{
	public class BTS05D_A: AlgorBase
	{
		/// <summary>
		/// Returns without changes if the current id field is empty, or if ShowM returns anything
		/// other than 6.
		/// </summary>
		public void A00()
		{

			this.T = this.ReadField("id");

			if (this.IsEmpty(this.T[0]))
			{
				return;
			}
			this.k = this.ShowM("Czy wsta\x0107 pok\x00f3j  ?","Ewidencja",4,1);
			if (this.k == 6)
			{
				// Falls back to the current record's id when no grid rows are selected, so st
				// always holds at least one id for the IN list.
				this.st = this.GridSelRow() ;	
				if (this.IsEmpty(this.st))
				{
					this.st = this.ToString(this.T[0]) ;
				}

				this.tabela = "0" ;
				this.pn = this.PanelName() ;
				// The extra row with a null id and an empty label sorts first. Picking it clears
				// the assignment.
				this.sel_com = "select id as v,upper(opis||'-'||kods) as k from st_pokoj  union  select null::bigint as v,''::text as k order by k " ;

				this.tabela = this.MyInputBox("ComboBox","Wybierz","",this.sel_com) ;
				if (this.tabela == "Cancel")
				{
					return;
				}
				// An empty choice becomes NULL, so the update sets id_st_pokoj to null.
				if (this.tabela == "")
				{
					this.tabela = this.NULL ;
				}
				// Panel TR01 updates st_stewi and refreshes TR01. Any other panel updates
				// wp_ewidencja and refreshes WR01.
				if (this.pn == "TR01")
				{
					this.s1 = "update st_stewi set id_st_pokoj =:id where id in (" + this.st + ")" ;
					this.SqlSetCommand(this.s1);
					this.SqlAddParameterT<long>("id",this.tabela) ;
					this.SqlOpenQuery();
					this.SqlOpenDml();
					this.GridRefresh("TR01",this.st) ;
				}
				else
				{
					this.s1 = "update wp_ewidencja set id_st_pokoj =:id where id in (" + this.st + ")" ;
					this.SqlSetCommand(this.s1);
					this.SqlAddParameterT<long>("id",this.tabela) ;
					this.SqlOpenQuery();
					this.SqlOpenDml();
					this.GridRefresh("WR01",this.st) ;
				}
			}
		}
		/// <summary>
		/// Same flow as A00, but it lists st_dysponent and sets id_st_dysponent.
		/// </summary>
		public void A01()
		{

			this.T = this.ReadField("id");

			if (this.IsEmpty(this.T[0]))
			{
				return;
			}
			this.k = this.ShowM("Czy wsta\x0107 dysponenta  ?","Ewidencja",4,1);
			if (this.k == 6)
			{
				this.st = this.GridSelRow() ;
				if (this.IsEmpty(this.st))
				{
					this.st = this.ToString(this.T[0]) ;
				}

				this.tabela = "0" ;
				this.pn = this.PanelName() ;
				this.sel_com = "select id as v,upper(opis||'-'||kods) as k from st_dysponent  union  select null::bigint as v,''::text as k order by k " ;

				this.tabela = this.MyInputBox("ComboBox","Wybierz","",this.sel_com) ;
				if (this.tabela == "Cancel")
				{
					return;
				}
				if (this.tabela == "")
				{
					this.tabela = this.NULL ;
				}
				if (this.pn == "TR01")
				{
					this.s1 = "update st_stewi set id_st_dysponent =:id where id in (" + this.st + ")" ;
					this.SqlSetCommand(this.s1);
					this.SqlAddParameterT<long>("id",this.tabela) ;
					this.SqlOpenQuery();
					this.SqlOpenDml();
					this.GridRefresh("TR01",this.st) ;
				}
				else
				{
					this.s1 = "update wp_ewidencja set id_st_dysponent =:id where id in (" + this.st + ")" ;
					this.SqlSetCommand(this.s1);
					this.SqlAddParameterT<long>("id",this.tabela) ;
					this.SqlOpenQuery();
					this.SqlOpenDml();
					this.GridRefresh("WR01",this.st) ;
				}

			}
		}

	}
}
