/*
 * XML model onto which XmlSerializer maps a SUMY_DEP document, each property tied to one element
 * name; SumyDepHelper loads the SUMA_DEP entries into bgk_sumydep.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Eden.Src.AlgorEngine
{
  [XmlRoot("SUMY_DEP")]
  public class SumyDep
  {
    /// <summary>
    /// XmlElement on an array means the SUMA_DEP elements repeat directly under SUMY_DEP, with no
    /// wrapper element.
    /// </summary>
    [XmlElement("SUMA_DEP")]
    public SumaDep[] Sumy { get; set; }

    /// <summary>
    /// Unlike Sumy, this list is wrapped: LISTA_SUM_DEP_PDS holds one SUM_DEP_PDS element per item.
    /// </summary>
    [XmlArray("LISTA_SUM_DEP_PDS"), XmlArrayItem("SUM_DEP_PDS")]
    public List<SumaDepPds> SumyPds { get; set; }
  }

  /// <summary>
  /// One SUMA_DEP record. Element names must match exactly, including case, and an absent element
  /// leaves its property at the type default, such as 0 for numbers or DateTime.MinValue for dates.
  /// </summary>
  public class SumaDep
  {
    [XmlElement("ID")]
    public Int64 Id { get; set; }

    /// <summary>
    /// LP is kept as text, so its value is neither checked nor converted as a number.
    /// </summary>
    [XmlElement("LP")]
    public string Lp { get; set; }

    [XmlElement("ID_AN_DEF")]
    public Int64 IdAnDef { get; set; }

    [XmlElement("SYGNATURA")]
    public string Sygnatura { get; set; }

    [XmlElement("TYPPODMIOTU")]
    public int TypPodmiotu { get; set; }

    /// <summary>
    /// Decimal and DateTime elements are read in XML Schema format, so decimals use a dot separator
    /// whatever the machine culture, and other text makes deserialization fail.
    /// </summary>
    [XmlElement("SALDO")]
    public decimal Saldo { get; set; }

    [XmlElement("STATUS")]
    public int Status { get; set; }

    [XmlElement("RACHUNEK")]
    public string Rachunek { get; set; }

    [XmlElement("WALUTA")]
    public string Waluta { get; set; }

    [XmlElement("NR_KOLEJNY")]
    public Int64 NrKolejny { get; set; }

    [XmlElement("KAPITAL")]
    public decimal Kapital { get; set; }

    [XmlElement("ODS_NAL_BO")]
    public decimal OdsNalBo { get; set; }

    [XmlElement("ODSETKI_SK_NAL_BO")]
    public decimal OdsetkiSkNalBo { get; set; }

    [XmlElement("ODS_KAP")]
    public decimal OdsKap { get; set; }

    [XmlElement("ODSETKI")]
    public decimal Odsetki { get; set; }

    [XmlElement("DEPOZYT_DATA")]
    public DateTime DepozytData { get; set; }

    [XmlElement("OBC_DEPOZYT")]
    public decimal ObcDepozyt { get; set; }

    [XmlElement("RACHUNEK_SDS")]
    public string RachunekSds { get; set; }

    [XmlElement("DATA_DANYCH")]
    public DateTime DataDanych { get; set; }

    [XmlElement("TYTUL_PIERWSZEGO_PRZELEWU_1")]
    public string TytulPierwszegoPrzelewu1 { get; set; }

    [XmlElement("TYTUL_PIERWSZEGO_PRZELEWU_2")]
    public string TytulPierwszegoPrzelewu2 { get; set; }

    [XmlElement("DANE_DODATKOWE_1")]
    public string DaneDodatkowe1 { get; set; }

    [XmlElement("DANE_DODATKOWE_2")]
    public string DaneDodatkowe2 { get; set; }

    [XmlElement("DANE_DODATKOWE_3")]
    public string DaneDodatkowe3 { get; set; }

    [XmlElement("DANE_DODATKOWE_4")]
    public string DaneDodatkowe4 { get; set; }

    [XmlElement("ODSETKI_NALEZNE_LACZNIE")]
    public decimal OdsetkiNalezneLacznie { get; set; }

    [XmlElement("OBCIAZENIA_ODSETEK")]
    public decimal ObciazeniaOdsetek { get; set; }

    [XmlElement("OBCIAZENIA_KAPITALU")]
    public decimal ObciazeniaKapitalu { get; set; }

    [XmlElement("NOWA_OBSL_SUMY_DEPOZ")]
    public int NowaObslSumyDepoz { get; set; }
  }
}
