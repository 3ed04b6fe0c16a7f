/*
 * Exposes the class's format name constants as one sequence, produced lazily in a fixed order.
 */
using System.Collections.Generic;
using MyKernel.Wrapper.Common.Language;

namespace MyBuilder.Wrapper.BI.Classe
{
    public static partial class ConstanteNomFormat
    {
        #region Items Available

        /// <summary>
        /// The getter is an iterator, so nothing is read until enumeration, and each new
        /// enumeration restarts at ABGE and yields the 19 values in the same order.
        /// </summary>
        public static IEnumerable<string> Items
        {
            get
            {
                yield return ABGE;
                yield return ABGE_COURT;
                yield return ANNEE;
                yield return ANNEE_10;
                yield return ANNEE_18;
                yield return JOUR;
                yield return JOUR_03;
                yield return JOUR_15;
                yield return MOIS;
                yield return TRIMESTRE;
                yield return TRIMESTRE_CIVIL;
                yield return TRIMESTRE_SCOLAIRE;
                yield return SEMESTRE;
                yield return DATE_AAAAMMJJ;
                yield return DATE_JJMMAAAA;
                yield return DATE_JJMM;
                yield return DATE_JJMMAA;
                yield return DATE_JJMMAA_CONCAT;
                // This is the last item, and a format name is listed in Items only if it has a
                // yield line here.
                yield return NUMERO_SEMAINE_ISO;
            }
        }

        #endregion
    }
}
