/*
 * Prepares a weighing-ticket report: A90 reads a contractor's name and address via the
 * contact-person id in TK[1], then runs the query a subclass supplies in Select, bound to id.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public abstract partial class KwitWagowy : ReportBase
    {
        protected abstract string From { get; }
        protected abstract string Title { get; }
        protected abstract string WeightName1 { get; }
        protected abstract string WeightName2 { get; }
        protected abstract string Select { get; }

        public void A90()
        {
            // The address leaves out the town when it matches the post town, ignoring case and
            // outer spaces, and coalesce drops any null parts.
            kontr = @"
                SELECT k.nazwa1||' '||coalesce(k.nazwa2,'')||coalesce(k.nazwa3,''),
                    coalesce(k.ulica||',','')||' '||case when trim(upper(k.miejsce)) is distinct from trim(upper(k.poczta)) then coalesce(k.miejsce||', ','') else '' end||coalesce(k.kod||' ','')||coalesce(k.poczta,'')
                FROM kontr_perso k_p
                JOIN kontr k ON k.id = k_p.id_kontr
                WHERE k_p.id = :_id_kontr_perso 
            ";
            SqlSetCommand(kontr);
            SqlAddParameterT<long>("_id_kontr_perso", TK[1]);


            SqlOpenQuery();

            KONTR = ReadSelect();

            // With no row read, KONTR holds empty strings instead.
            if (!IsSelect) KONTR = Tabl("", "", "", "", "", "", "");
            SqlSetCommand(Select, 0);

            SqlAddParameter<long>("_id_table", id);


            SqlOpenQuery();
            // branie danych z bazy

        }
    }
}
