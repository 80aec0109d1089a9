/*
 * Sets a legal basis text and a child from the employee's family on ka_kurch rows. The targets are
 * the rows selected in grid HR11N1, or else the current record. The user enters both values in a
 * two-control input box. The update runs with only the archive trigger active among user triggers,
 * and then the grid is refreshed.
 */
namespace QualaTro.Algor.P1.Kadry {
    using System.Linq;

    public class BHR11N1U : AlgorBase {
        public void A00()
        {
            T = ReadField("id", "id_ka_perso", "kuide");

            st = GridSelRow("HR11N1");
            // With no grid selection, only the current record's id is updated.
            if (IsEmpty(st))
            {
                st = ToString(T[0]);
            }
            sel = 
            @"
            		select id as v, imie||' '||coalesce(nazwisko,'') as k, id_ka_perso 
                    from ka_rodzina 
                    where st_pokr = '11' and id_ka_perso=" + ToString(T[1]) + @"
            		union 
                    select null::bigint as v,'' as k,null::bigint as id_ka_perso
            		order by k
            		";
            sel1 = "select poz.opis as v, poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'PDPRAWNA' where '" + ToString(T[2]) + "'~coalesce(poz.parametr,'')  union select null::text as v,'' as k order by k ";
            // The leading separator leaves the first control, the text box, without a query, and
            // gives sel to the combo box.
            sel = "|@|" + sel;
            def = "|@|A";
            // Without a person id the dialog is not shown and nothing is updated.
            if (!IsEmpty(T[1]))
            {
                KmC = MyInputBox("TextBox|@|ComboBox", "Podstawa prawna|@|Dziecko", def, sel);
                c = "|@|";
                if (KmC != "Cancel")
                {
                    KmC = Replace(KmC, c, "«");
                    TKmC = SplitToTabl(KmC, "«");
                    // An empty child choice becomes NULL, so the bigint parameter receives NULL.
                    if (IsEmpty(TKmC[1]))
                    {
                        TKmC[1] = NULL;
                    }
                    // User triggers are off during the update except zzzarch_ka_kurch, then all
                    // are re-enabled; the legal basis is cut to 100 characters.
                    s1 = @"
            			Alter table ka_kurch disable trigger USER;
            			Alter table ka_kurch enable trigger zzzarch_ka_kurch;
            			update ka_kurch set podst_prawna=substring(:pd::text for 100),id_ka_rodzina=:idd ::bigint where id in (" + ToString(st) + @");
            			Alter table ka_kurch enable trigger all;
            			";
                    SqlSetCommand(s1);
                    SqlAddParameterT<string>("pd", TKmC[0]);
                    SqlAddParameterT<long>("idd", TKmC[1]);
                    SqlOpenDml();
                    GridRefresh("HR11N1", st);
                }
    }
        }
    }
}
