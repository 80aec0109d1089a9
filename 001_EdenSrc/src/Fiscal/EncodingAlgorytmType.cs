namespace Eden.Src.Fiscal
{
    /// <summary>
    /// Kinds of text encoding of EdenEncoding.GetEdenEncoding: the values 0-4 are its numbered
    /// encodings, Ascii is plain ASCII.
    /// </summary>
    public enum EncodingAlgorytmType
    {
        Utf8 = 0,
        Windows1250 = 1,
        Ibm852 = 2,
        Mazovia = 3,
        Iso88592 = 4,
        Ascii = 5
    }
}
