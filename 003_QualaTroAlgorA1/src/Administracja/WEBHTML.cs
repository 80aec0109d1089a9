
/*
 * Three numbered entry points, each forwarding directly to one inherited web HTML routine.
 */
namespace QualaTro.Algor.A1.Administracja
{
    public class WEBHTML : AlgorBase
    {

        public void A00()
        {
            WebHtml();
        }

        public void A01()
        {
            WebHtmlRead();
        }

        public void A02()
        {
            WebHtmlWrite();
        }
    }
}
