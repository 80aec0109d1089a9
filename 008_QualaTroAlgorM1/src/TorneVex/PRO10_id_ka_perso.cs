using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.TorneVex
{
    public partial class PRO10_id_ka_perso : AlgorBase
    {
        // Procedura, class.AlgorFun=A71
        public void A71()
        {
            // Pobranie parametrów touchedfield, class.AlgorFun=A71
            // Read field touchedfield, class.AlgorFun=A71
            TT1=(object[])ReadField("id_ka_perso"); // 1 zmiana
        }
    }
}
