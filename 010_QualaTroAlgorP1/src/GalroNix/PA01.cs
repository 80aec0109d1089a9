
/*
    Module    : P1
    Folder    : GalroNix
*/
namespace QualaTro.Algor.P1.GalroNix
{
    public class PA01 : AlgorBase
    {
    /// <summary>
    /// Set by A00 and cleared at the end of every A13 call, so only the first A13 after A00 skips
    /// the grid refresh.
    /// </summary>
    private dynamic start_a0; 
    public void A00() 
    {
        start_a0 = true; // ZA GRIDREFRESH ZBOG CAHNGED
    }
    public void A10()
    {
        T = ReadField("id");
        SqlSetCommand(" SELECT dekre_valid(:_id::bigint,'P'::text)");
        SqlAddParameterT<long>("_id", T[0]);
        SqlOpenQuery();
        // The first column of the returned row is shown only when it is not empty.
        KOM = ReadSelect();
        if (!(IsEmpty(KOM[0])))
        ShowM(KOM[0], "Dekre", 0, 2);
    }
    public void A13()
    {
         if (!start_a0)
        {
            if (Combo== "CBROK")
                GridRefresh("PA01");
            if (Combo== "CBMC1")
                GridRefresh("PA01");
        }
        start_a0 = false;
    }
}}
