/*
 * Reads a configuration element that pairs a control's full name with a template path and an
 * optional CSS path.
 */
using System.Configuration;

namespace Center.Controls.Configuration
{
    public class TemplateControlConfigurationElement : ConfigurationElement
    {
        [ConfigurationProperty("controlFullName", IsRequired = true, IsKey = true)]
        public string ControlFullName => $"{this["controlFullName"]}";

        [ConfigurationProperty("templatePath", IsRequired = true)]
        public string TemplatePath => $"{this["templatePath"]}";

        [ConfigurationProperty("templateCssPath", IsRequired = false)]
        public string TemplateCssPath => $"{this["templateCssPath"]}";
    }
}
