/*
 * Creates date toolstrip PRP09TS1 holding value myData under a label.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    public class PRP09 : AlgorBase
    {

        public void A00()
        {
            ToolStripDateCreate("PRP09TS1", "myData", "   Data wykonania ");
        }
    }
}
