/*
 * Each numbered method passes the key "DR01BSR" and its own number to RunAlgor, except A32, which
 * refreshes the "DR01BSO" grid and then sets two groups of columns from flags read from two views.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{  /// <summary>
   /// Algorytmy RezerwacjaAlgor 
   /// </summary>
   public class DR01BSO : AlgorBase
   {
      /// <summary>
		///  f_podaj_maaktualny_operator 
		/// </summary>
      public void A01() {
         // The number always matches the method suffix, so A01 passes 1 and A11 passes 11.
         RunAlgor("DR01BSR",1);
      }
      /// <summary>
		///  f_podaj_ostatni_wpis 
		/// </summary>
      public void A04() {
         RunAlgor("DR01BSR",4);
      }
      /// <summary>
		///  f_podaj_ostatni_stan 
		/// </summary>
      public void A06() {
         RunAlgor("DR01BSR",6);
      }
      /// <summary>
		///  f_podaj_ostatni_stan_ged 
		/// </summary>
      public void A09() {
         RunAlgor("DR01BSR",9);
      }
      /// <summary>
		///  ak_wfMaxWmagaz 
		/// </summary>
      public void A11() {
         RunAlgor("DR01BSR",11);
      }
      /// <summary>
		///  ak_pokazuobengagmagaz 
		/// </summary>
      public void A32() {
         this.GridRefresh("DR01BSO");
         // The cast needs the view to return an object array, and only element 0 is read as the
         // flag. A null flag becomes false.
         TMIHide = (object[])ReadView("mag_o");
         HideColumn("id_mg_magazyny", Coalesce(TMIHide[0], false)) ;
         // Both columns take the same mag_o flag.
         HideColumn("id_mg_slin", Coalesce(TMIHide[0], false)) ;
         GridSetComboSelectPanel("DR01BSO","id_mg_magazyny");
         // This reuses TMIHide, overwriting the mag_o values before the rodzaj column is handled.
         TMIHide = (object[])ReadView("rodz_o");
         HideColumn("rodzaj", Coalesce(TMIHide[0], false)) ;
         GridSetComboSelectPanel("DR01BSO","rodzaj");
      }
   }
}
