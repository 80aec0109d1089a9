/*
 * Zeroes the twelve pwar columns of the ks_rap_poz rows for the current ident whose nrkop is null.
 * It then calls the database function modulf1.nrap_poz_obl with that ident, roka, ksiegia and mca.
 */
namespace QualaTro.Report.B1.BudzetObiekt5
{
    using QualaTro.Algor;

    public partial class BUDZETSPRFIN : ReportBase
    {
        public void A80()
        {
            string @as = this.ident;
            this.u = "\n            \tupdate ks_rap_poz set pwar1=0,pwar2=0,pwar3=0,pwar4=0,pwar5=0,\n            \t\t\t pwar6=0,pwar7=0,pwar8=0,pwar9=0, pwar10=0,\n            \t\t\t pwar11=0, pwar12=0 where ident=:_ident and nrkop is null;\n            \t";
            SqlSetCommand(u);
            SqlAddParameter<string>("_ident", @as);
            SqlOpenDml();
            // The SQL text casts each parameter to the function's argument types and passes 0 as
            // the second argument.
            SqlSetCommand("SELECT modulf1.nrap_poz_obl(:ident::varchar,0::integer,:_rok::int2,:_ksi::int2,:_mc::int2)", 0);
            SqlAddParameter<string>("ident", @as);
            SqlAddParameter("_rok", roka);
            SqlAddParameter("_ksi", ksiegia);
            SqlAddParameter("_mc", mca);
            SqlOpenDml();
        }
    }
}
