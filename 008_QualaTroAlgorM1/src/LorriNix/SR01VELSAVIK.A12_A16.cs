/*
 * A12 passes the SR01 panel's id to a database function and then refreshes the related grids; A16
 * looks up the id_mg_aslin value for an mg_magazyny row and saves both ids to the view.
 */
namespace QualaTro.Algor.M1.LorriNix
{
	public partial class SR01VELSAVIK:AlgorBase
	{
		public void A12()
		{
			RunAlgor("SR01VELSAVIK", 41);
			RunAlgor("SR01", 41);
			TS=ReadFieldPanel("SR01","id");
			// The :id_s placeholder is cast to bigint in SQL and is bound on the next line to the
			// first id read from the panel.
			SqlSetCommand("SELECT mg.faktura_dekretuj_anuluj(:id_s::bigint)",0);
			SqlAddParameter("id_s",TS[0]);
			SqlOpenDml();
			GridRefreshMyForm("SR01",TS[0]);
			GridRefreshMyForm("SR01DEK");
			RefreshPcBox("SR01");
		}

		public void A16()
		{
			Tid_mg_magazyny=ReadField("id_mg_magazyny");
			// Only the first value read is used for this lookup and for both saves.
			Tid_mg_aslin=GetDTP("mg_magazyny",Tid_mg_magazyny[0],"id_mg_aslin");
			SaveView(":SR01VELSAVIK.id_mg_aslin",Tid_mg_aslin[0]);
			SaveView(":id_mg_magazyny",Tid_mg_magazyny[0]);
		}
	}
}
