/*
 * Provides recursive lookups over an ASP.NET control tree and bulk switching of Enabled or
 * Visible; TemplatedControlBase's FindControl and SearchControls delegate to it.
 */
namespace Center.Controls.BaseTemplate
{
	public static class Helper
	{
		/// <summary>
		/// Returns null for a null container or an empty ID. It also returns null when the first
		/// control found is not a T, because the cast is applied once and the search does not go on
		/// past a match of the wrong type.
		/// </summary>
		public static T FindControl<T>(string controlID, System.Web.UI.Control container) where T : class
		{
			if (container == null)
			{
				return null;
			}

			if (string.IsNullOrEmpty(controlID))
			{
				return null;
			}

			return FindControlRecursive(controlID, container) as T;
		}

		private static System.Web.UI.Control FindControlRecursive(string controlID, System.Web.UI.Control container)
		{
			// container.FindControl searches only the container's own naming scope. When it fails,
			// each child is searched in order, depth-first, and the first hit stops the loop.
			System.Web.UI.Control control = container.FindControl(controlID);

			if (control == null)
			{
				foreach (System.Web.UI.Control ctl in container.Controls)
				{
					control = FindControlRecursive(controlID, ctl);
					if (control != null)
					{
						break;
					}
				}
			}
			return control;
		}

		//=====================================

		public static System.Collections.Generic.List<T> SearchControls<T>(System.Web.UI.Control container) where T : class
		{
			System.Collections.Generic.List<T> list = new System.Collections.Generic.List<T>();
			SearchControlsRecursive(list, container);
			return list;
		}

		private static void SearchControlsRecursive<T>(System.Collections.Generic.List<T> containerList, System.Web.UI.Control container) where T : class
		{
			// Pre-order, depth-first: a match is added before its descendants are searched, and
			// those descendants are searched too. The starting container itself is never added.
			foreach (System.Web.UI.Control ctl in container.Controls)
			{
				if (ctl is T)
				{
					containerList.Add(ctl as T);
				}

				SearchControlsRecursive(containerList, ctl);
			}
		}

		//=====================================

		public static void ToggleActivity(bool enabled, params System.Web.UI.WebControls.WebControl[] ctrls)
		{
			// A null params array is ignored.
			if (ctrls != null)
			{
				foreach (System.Web.UI.WebControls.WebControl ctl in ctrls)
				{
					ctl.Enabled = enabled;
				}
			}
		}

		public static void ToggleVisibility(bool visible, params System.Web.UI.Control[] ctrls)
		{
			if (ctrls != null)
			{
				foreach (System.Web.UI.Control ctl in ctrls)
				{
					ctl.Visible = visible;
				}
			}
		}
	}
}
