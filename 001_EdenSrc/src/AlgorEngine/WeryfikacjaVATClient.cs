using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Client of the Ministry of Finance SOAP service WeryfikacjaVAT (VAT status of a NIP), written
    /// plainly from what VatHelper calls: SprawdzNIP(nip).Kod. VatHelper gives its address
    /// (EdenConfig.VatStatusUri, else the ministry's own).
    /// </summary>
    public class WeryfikacjaVATClient : ClientBase<IWeryfikacjaVAT>
    {
        public WeryfikacjaVATClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>Status of the NIP in the VAT register.</summary>
        public TWynikWeryfikacjiVAT SprawdzNIP(string nip)
        {
            return Channel.SprawdzNIP(new SprawdzNIPRequest { NIP = nip }).Wynik;
        }
    }

    [ServiceContract(Namespace = WeryfikacjaVAT.Ns, Name = "WeryfikacjaVAT")]
    [XmlSerializerFormat]
    public interface IWeryfikacjaVAT
    {
        [OperationContract(Action = WeryfikacjaVAT.Ns + "/SprawdzNIP", ReplyAction = "*")]
        SprawdzNIPResponse SprawdzNIP(SprawdzNIPRequest request);
    }

    internal static class WeryfikacjaVAT
    {
        public const string Ns = "http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01";
    }

    [MessageContract(IsWrapped = false)]
    public class SprawdzNIPRequest
    {
        [MessageBodyMember(Namespace = WeryfikacjaVAT.Ns + "/SprawdzNIP", Order = 0)]
        public string NIP;
    }

    [MessageContract(IsWrapped = false)]
    public class SprawdzNIPResponse
    {
        [MessageBodyMember(Name = "SprawdzNIPResponse", Namespace = WeryfikacjaVAT.Ns, Order = 0)]
        public TWynikWeryfikacjiVAT Wynik;
    }

    /// <summary>Answer of the service: the status code and its message.</summary>
    [XmlType(Namespace = WeryfikacjaVAT.Ns)]
    public class TWynikWeryfikacjiVAT
    {
        [XmlElement(Order = 0)]
        public TKodWeryfikacjiVAT Kod { get; set; }

        [XmlElement(Order = 1)]
        public string Komunikat { get; set; }
    }

    /// <summary>
    /// Status codes: N not registered for VAT, C active, Z exempt, I invalid number, D invalid
    /// request, X service unavailable.
    /// </summary>
    [XmlType(Namespace = WeryfikacjaVAT.Ns)]
    public enum TKodWeryfikacjiVAT
    {
        N,
        C,
        Z,
        I,
        D,
        X
    }
}
