/*
 * Serializable settings: a result label plus flags for allowing deletion and showing the result.
 */
using System;

namespace Center.Controls
{
    [Serializable]
    public class DynaInput
    {
        public DynaInput()
        {
            CanDelete = false;
            ShowResult = false;
            // The label starts empty, not null; the second constructor keeps whatever label it is
            // given, null included.
            LabelResultat = string.Empty;
        }
        public DynaInput(bool canDelete, string labelResultat, bool showResult)
        {
            CanDelete = canDelete;
            LabelResultat = labelResultat;
            ShowResult = showResult;
        }

        public string LabelResultat { get; set; }
        public bool CanDelete { get; set; }
        public bool ShowResult { get; set; }
    }
}
