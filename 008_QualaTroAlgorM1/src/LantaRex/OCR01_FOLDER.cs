/*
 * Calls Open on the controller that GetFolderController returns; nothing else happens.
 */
using System;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.LantaRex
{
    [Serializable]
    public class OCR01_FOLDER : AlgorBase
    {
        public void A00()
        {
			GetFolderController().Open();
        }
    }
}
