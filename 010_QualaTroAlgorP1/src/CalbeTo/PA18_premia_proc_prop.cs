#pragma warning disable CS0612
#pragma warning disable CS1591
namespace QualaTro.Algor.P1.CalbeTo {
/// <summary>
/// Screen logic for the bonus-percentage field; a change here feeds the remuneration value.
/// </summary>
public class PA18_premia_proc_prop : AlgorBase {
/* ALG_GEN_U
select * from hrf_flex_mod_fields where mod_polcod = 'P1CALBETO' order by data_row;
select * from hrf_flex_mod_docks where mod_polcod =  'P1CALBETO' order by data_hierarchy;

*/

// ALG_GEN_START (○【●】ALG_GEN_MOVE-ON●。●)


 /* ——— Algor ekranu P1CALBETO alg_kod P1CalbeTo.PA18_premia_proc_prop











*/

     public void A03() {
        // Reruns the remuneration calculation with the new bonus percentage, passing the same
        // phase 3.
        RunAlgor("PA18_wynmc_prop",3);
    }

 
 /* ——— /Alg_gen_algor ekranu P1CALBETO.PA18_premia_proc_prop





*/
// ALG_GEN_END (○【●】ALG_GEN_MOVE-ON●。●)
}
}
