/*
 * Writes one row tagged "B" into ks_listyrank, taking name, nz, nip and kw_fak from t2 and three
 * amounts from tt, then replaces tt; naz_kon, nz and lp_2 are shared fields set first.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozRankingi
{
    public partial class  ROZLISTYRANK0:  ReportBase
    {

        public void  A02 ()
        {

            // naz_kon is capped at 50 characters, so a 60-character name keeps its first 50.
            naz_kon = t2 [11];
            if (  (  naz_kon).Length >  50 )
                naz_kon = naz_kon.Substring( 0, 50);

            nz = t2 [0];
            lp_2 = 0;

            s1 =@"
            	Insert into ks_listyrank(ida,ident, nip,nazwa,nz,
            						 kw_fak, sald_1,sald_2,ods)
            					values(1, :_ident,:_nip, :_nazwa,:_nz,
            					      :_kw_fak,:_sald_1,	:_sald_2,	:_ods)
            ";

            // The command is set before the parameters are added, and SqlOpenDml runs it last.
            SqlSetCommand( s1);

            SqlAddParameter <string>( "_ident","B");
            SqlAddParameterT<string>( "_nip",t2 [18]);
            SqlAddParameter( "_nazwa",t2 [11]);
            SqlAddParameter( "_nz", t2 [0]);
            SqlAddParameter( "_kw_fak", t2 [8]);
            SqlAddParameter( "_sald_1", tt [0]);
            SqlAddParameter( "_sald_2", tt [1]);
            SqlAddParameter( "_ods", tt [2]);

            SqlOpenDml();

            // tt is replaced only after its three values have been bound as parameters.
            tt =  Tabl(0, 0, 0);
        }

    }
}
