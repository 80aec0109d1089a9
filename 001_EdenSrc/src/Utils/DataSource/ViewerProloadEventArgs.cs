/*
 * Event data holding a Handled flag and a long Count.
 */
namespace Eden.Src.Utils.DataSource
{
    public class ViewerProloadEventArgs
    {
        public bool Handled { get; set; }

        public long Count { get; set; }
    }
}
