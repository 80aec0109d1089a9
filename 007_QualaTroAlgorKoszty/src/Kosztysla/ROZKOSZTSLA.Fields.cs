namespace QualaTro.Algor.Koszty.Kosztysla
{
    // The working fields that the allocation routines of ROZKOSZTSLA share (their declarations were missing).
    public partial class ROZKOSZTSLA
    {
        dynamic lab, lab0, zlec0;
        dynamic konto3, konto4, konto5;
        dynamic y502, y503, y504, y508;
    }
}
