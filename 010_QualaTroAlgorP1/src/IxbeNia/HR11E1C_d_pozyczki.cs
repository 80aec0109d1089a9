/*
 * Fills in the rok and mc fields when they are empty, each by calling a database function with the
 * d_pozyczki date and that field's current value, then saving the first returned column.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
  public class HR11E1C_d_pozyczki:AlgorBase
  {
    public void A03()
    { //{{{
      // T keeps the order of this list: T[0] is the date, T[1] is rok and T[2] is mc.
      T=ReadField(new string[]
      { //{{{
         "d_pozyczki"
        ,"rok"
        ,"mc"
      }); //}}}

      if(IsEmpty(T[1]))
      { //{{{
        SqlSetCommand(
        #region SQL
        @"
          SELECT iksys.kurch_rok(:_d_od::date,:_rok::int2)
        "
        #endregion
        ,0);
        SqlAddParameter("_d_od",T[0]);
        SqlAddParameterT<Int64 >("_rok",T[1]);
        SqlOpenQuery(0);
        TId=ReadSelect(0);
        SaveField(
         "rok"
        ,TId[0]
        ); 

      } //}}}

      // Uses T as read before the rok step, so this check runs whether or not rok was just filled.
      if(IsEmpty(T[2]))
      { //{{{
        SqlSetCommand(
        #region SQL
        @"
          SELECT iksys.kurch_mc(:_d_od::date,:_mc::int2)
        "
        #endregion
        ,0);
        SqlAddParameter("_d_od",T[0]);
        SqlAddParameterT<Int64 >("_mc",T[2]);
        SqlOpenQuery(0);
        TId1=ReadSelect(0);
        SaveField(
         "mc"
        ,TId1[0]
        ); 

      } //}}}
    } //}}}
  }
}
