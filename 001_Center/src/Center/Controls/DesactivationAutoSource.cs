/*
 * Pairs a product label with a key that is computed from an activation key when the object is
 * constructed.
 */
using MyGlobal.FW.Cryptage;
using System;

namespace Center.Controls
{
    [Serializable]
    public class DesactivationAutoSource
    {
        public DesactivationAutoSource(string cleActivation, string labelProduit)
        {
            // Only the CrypterVerrou result is kept; the raw activation key is not stored.
            CleDesactivation = VerrouHelperV5.CrypterVerrou(cleActivation);
            LabelProduit = labelProduit;
            
        }
        public string LabelProduit { get; }
        public string CleDesactivation { get; }
    }
}
