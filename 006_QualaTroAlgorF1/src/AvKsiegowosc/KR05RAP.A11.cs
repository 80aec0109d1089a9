/*
 * Checks whether the current bank position row already has lp_dz set and, if so, warns and sets
 * result to false; for two firm codes it then sends the row's id and amount to a database payment
 * function.
 */
using System;
namespace QualaTro.Algor.F1.AvKsiegowosc
{
	 public partial class KR05RAP : AlgorBase
	 {
		  public void A11()
		  {
				T = (object[])ReadField("id");
				// Returns one boolean, true when lp_dz is filled for this id.
				SqlSetCommand(" select lp_dz is not null from ks_bank_poz where id = :_id");
				SqlAddParameterT<long>("_id", T[0]);
				SqlOpenQuery();
				T6 = (object[])ReadSelect();
				if (T6[0])
				{
					 ShowM("Blokada Lp dziennika", "Komunikat", 0, 2);
					 result = false;
				}
				if (idfirm == "DEM" || idfirm == "KRA")
				{
					 TNewKr = (object[])ReadField("nr_dowodu", "kwota", "id_ks_bank", "rok_kal", "mc_kal", "dz_op", "id");
					 // Only TNewKr[1] and TNewKr[6] are sent; the order id and date go as null,
					 // _k_fak as zero.
					 s11 = " select kraty.kro_zlec_zaplata(:_id::bigint,:_id_kro_zlec::bigint,:_d_zap::date, :_k_zap::numeric,:_k_fak::numeric) ";
					 d_zap = NULL;
					 stat = "null";
					 var nzl_id_kro_zlec = NULL;
					 decimal _k_fak = 0;
					 SqlSetCommand(s11);
					 SqlAddParameterT<long>("_id", TNewKr[6]);
					 SqlAddParameterT<string>("_id_kro_zlec", nzl_id_kro_zlec);
					 SqlAddParameter("_k_zap", TNewKr[1]);
					 SqlAddParameter("_k_fak", _k_fak);
					 SqlAddParameterT<DateTime>("_d_zap", d_zap);
					 SqlOpenDml();
				}
		  }
	 }
}
