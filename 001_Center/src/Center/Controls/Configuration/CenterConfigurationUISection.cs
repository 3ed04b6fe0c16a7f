/*
 * Defines the configuration section that maps a control's full type name to its template and CSS
 * paths; TemplatedControlBase.LoadTemplate reads it.
 */
namespace Center.Controls.Configuration
{
    public class CenterConfigurationUISection : System.Configuration.ConfigurationSection
    {
        public CenterConfigurationUISection()
        {
        }

        public static CenterConfigurationUISection Instance
        {
            // Reads the section named CenterConfigurationUISection from the application
            // configuration on every access. GetSection returns null when the section is not
            // declared, and LoadTemplate checks for that.
            get
            {
                CenterConfigurationUISection iSection = (CenterConfigurationUISection)System.Configuration.ConfigurationManager.GetSection(@"CenterConfigurationUISection");
                return iSection;
            }
        }

        [System.Configuration.ConfigurationProperty("TemplateControls", IsRequired = false)]
        public TemplateControlConfigurationCollection TemplateControls
        {
            get
            {
                TemplateControlConfigurationCollection oItems = (TemplateControlConfigurationCollection)base["TemplateControls"];
                return oItems;
            }
        }
    }

    //=====================================

    [System.Configuration.ConfigurationCollection(typeof(TemplateControlConfigurationElement))]
    public class TemplateControlConfigurationCollection : System.Configuration.ConfigurationElementCollection
    {
        public TemplateControlConfigurationCollection()
        {
        }

        protected override System.Configuration.ConfigurationElement CreateNewElement()
        {
            System.Configuration.ConfigurationElement iElement = new TemplateControlConfigurationElement();
            return iElement;
        }

        /// <summary>
        /// Elements are keyed by ControlFullName, so two entries for the same control type cannot
        /// coexist in one collection.
        /// </summary>
        protected override object GetElementKey(System.Configuration.ConfigurationElement element)
        {
            object _sValue = ((TemplateControlConfigurationElement)element).ControlFullName;
            return _sValue;
        }

        public new TemplateControlConfigurationElement this[string key]
        {
            get
            {
                // BaseGet returns null for an unknown key, which LoadTemplate treats as no
                // configured template.
                TemplateControlConfigurationElement iElement = (TemplateControlConfigurationElement)BaseGet(key);
                return iElement;
            }
        }
    }

    //=====================================
    //=====================================
}
