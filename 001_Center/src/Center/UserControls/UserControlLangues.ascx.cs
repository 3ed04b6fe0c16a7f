/*
 * Language picker: on load it maps the thread's current culture to one of four fixed cultures and
 * stores its name in Session["CultureCourante"]. After data binding it marks that language in the
 * dropdown. When the user picks a new language, it stores the chosen culture name and reloads the
 * same URL.
 */
using System;
using System.Web.UI.WebControls;
using MyGlobal.FW.Extension;
using Center.Classes;
using System.Collections.Generic;
using System.Threading;
using System.Web;

namespace Center.UserControls
{
    public partial class UserControlLangues : System.Web.UI.UserControl
    {
        /// <summary>
        /// Shared culture entries; the dropdown item is matched by label, so labels must stay
        /// distinct.
        /// </summary>
        private static readonly MyCultureInfo FR_FR = new MyCultureInfo("fr-FR", "Français");
        private static readonly MyCultureInfo EN_US = new MyCultureInfo("en-US", "English");
        private static readonly MyCultureInfo DE_DE = new MyCultureInfo("de-DE", "Deutsch");
        private static readonly MyCultureInfo ES_ES = new MyCultureInfo("es-ES", "Español");
		
		 private MyCultureInfo _currentCulture;
        //
        //Defini la liste des langues affichees dans le composant
        //
        private static List<MyCultureInfo> GetListeLangue(Parametrage parameters)
        {
            // Order is fixed: French, English, German, then Spanish only when parameters is null
            // or IsAfficherLangueEspagnol is set.
            List<MyCultureInfo> cultures = new List<MyCultureInfo>
            {
                FR_FR,
                EN_US,
                DE_DE
            };

			if (parameters == null || parameters.IsAfficherLangueEspagnol)
                cultures.Add(ES_ES);

            return cultures;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            //Affichage de la langue courante dans le composant
			if(System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName == "fr")
			{
				// French and Spanish match on the two-letter language, German is chosen by a list
				// of full culture names, and every other culture falls back to English.
				_currentCulture = FR_FR;
			}
			else if(System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName == "es")
			{
				_currentCulture = ES_ES;
			}
			else if(System.Threading.Thread.CurrentThread.CurrentCulture.Name.IsIn(
				StringTable.GetString(503629474),
				StringTable.GetString(503629502),
				StringTable.GetString(503629450),
				StringTable.GetString(503629446),
				StringTable.GetString(503629458),
				StringTable.GetString(503629166),
				StringTable.GetString(503629178),
				StringTable.GetString(503629174),
				StringTable.GetString(503629122),
				"de-DE",
				StringTable.GetString(503629150)))
			{
				_currentCulture = DE_DE;
			}
			else
			{
				_currentCulture = EN_US;
			}
			
            // Runs on every load, so the session value is rewritten from the thread culture each
            // time.
            Session["CultureCourante"] = _currentCulture.CultureName;
        }

        public object GetLangues()
        {
            //Recuperation de la liste des langues pouvant etre gere
            Parametrage param = new Parametrage(false);
            object l_list_cultureName = GetListeLangue(param);
            return l_list_cultureName;
        }

        /// <summary>
        /// Affichage de la langue courante
        /// </summary>
        protected void ddlChoixLangue_OnDataBound(object sender, EventArgs e)
        {
            DropDownList ddlChoixLangue = (DropDownList)sender;
            ddlChoixLangue.SelectedIndex = ddlChoixLangue.Items.IndexOf(ddlChoixLangue.Items.FindByText(_currentCulture.LabelLangue));
        }

        /// <summary>
        /// Lors de la modification des langues
        /// </summary>
        protected void ddlChoixLangue_OnSelectedIndexChanged(object sender, EventArgs e) 
        {
            DropDownList ddlChoixLangue = (DropDownList)sender;
            // The position indexes a list built with null parameters, which always holds all four
            // languages, so it matches the dropdown only while the dropdown keeps the same order.
            Session["CultureCourante"] = GetListeLangue(null)[ddlChoixLangue.SelectedIndex].CultureName;
            HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
        }
    }
}
