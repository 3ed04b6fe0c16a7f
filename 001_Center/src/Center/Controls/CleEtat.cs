/*
 * Serializable input model for a key entry. It adds the key, an error flag and a result image to
 * the delete, label and show-result values passed to DynaInput.
 */
using System;

namespace Center.Controls
{
	[System.Serializable]
	public class CleEtat : DynaInput
	{
        public CleEtat()
		{
			this.IsError = false;
			this.Cle = string.Empty;
			this.ImageResultat = string.Empty;
		}

		public CleEtat(bool canDelete, string labelResultat, bool showResult, string cle, string imageResultat, bool isError) : base(canDelete, labelResultat, showResult)
		{
			this.IsError = isError;
			this.Cle = cle;
			this.ImageResultat = imageResultat;
		}

		//=====================================

		public bool IsError { get; set; }

		//=====================================

		public string Cle { get; set; }

		//=====================================

		public string ImageResultat { get; set; }

		//=====================================

		public bool IsReadOnly
		{
			// True only when a result is shown and it is not an error. For example, ShowResult
			// true with IsError false is read-only, while a shown error stays editable.
			get
			{
				var _bValue = ((ShowResult) && (!IsError));
				return _bValue;
			}
		}
	}
}
