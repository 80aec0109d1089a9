/*
 * Matches kurs against a decimal pattern in SQL, so 12.5 or 0.75 pass while 012 or 12. fail, and a
 * failure sets result false.
 */
namespace QualaTro.Algor.B1.CvBudzetowanie {
    public class PRO00PWAL_kurs : AlgorBase {
        public void A62() {
                T=ReadField(new string[]{"kurs"});

            SqlSetCommand("select :kurs~'^(0|[1-9]\\d*)(\\.\\d+)?$' ");
            SqlAddParameterT<string>("kurs", T[0]);
			SqlOpenQuery();
			VAL=(object[])ReadSelect();
			if(VAL[0]==false)result=false;
        }
    }
}
