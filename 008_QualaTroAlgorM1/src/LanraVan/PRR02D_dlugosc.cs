/*
 * Reads four fields, passes them to the database function kraty.ilosc through a parameterized
 * SELECT, and writes the first result value back into ilosc.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR02D_dlugosc : AlgorBase
  {
    public void A03()                                                                       //49 liczenie kraty .. rozpisanie po długościach ilościKG[DDDD]
                                                                                            //(ilosc_szt, dlugosc, id_mg_slin=null, ilosc)
    {
      // T = ('270',        0,    'Z1        ', 12345.67)
      T = ReadField("ilosc_szt", "dlugosc", "id_mg_slin", "ilosc");
      // The casts set each parameter's type on the database side.
      SqlSetCommand(" SELECT kraty.ilosc(:_ilosc_szt::numeric,:_dlugosc::numeric, :_id_mg_slin::bigint,:_ilosc::numeric)");
      SqlAddParameterT<decimal>("_ilosc_szt" , T[0]);                                      //ilosc_szt               integer,
      SqlAddParameterT<decimal>("_dlugosc"   , T[1]);                                      //dlugosc                 real             = 0,
      SqlAddParameterT<long>("_id_mg_slin"   , T[2]);                                      //id_mg_slin              bigint           = null,
      SqlAddParameterT<decimal>("_ilosc"     , T[3]);                                      //ilosc                   numeric          = 0    SL=()
      // Query slot 0 here must match the slot read on the next line.
      SqlOpenQuery(0);
      SL = ReadSelect(0);
      // The result overwrites ilosc, which was also one of the inputs.
      SaveField("ilosc", SL[0]);
    }
  }
}
