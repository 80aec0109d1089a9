/*
 * Reads the id_mg_magazyny field as an array and saves its first element to the view.
 */
namespace QualaTro.Algor.F1.AvZakup
{
    using System.Windows.Forms;
    using QualaTro.Algor;
    using QualaTro.Algor.F1;
 
    public partial class ZAR01SPEC : AlgorBase
    {
        public void A16() {
            Tid_mg_magazyny = (object[])ReadField("id_mg_magazyny");
            // An empty array throws IndexOutOfRangeException here; later elements are ignored.
            SaveView(":id_mg_magazyny", Tid_mg_magazyny[0]);
        }
    }
}
