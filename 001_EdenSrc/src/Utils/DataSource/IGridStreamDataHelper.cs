namespace Eden.Src.Utils.DataSource
{
    using System.IO;

    /// <summary>
    /// Reads and writes one column type's values in a row stream; null is stored as a flag byte.
    /// </summary>
    public interface IGridStreamDataHelper
    {
        object ReadValue(BinaryReader stream);
        void WriteValue(BinaryWriter stream, object value);
        int GetSize(object value);
    }
}
