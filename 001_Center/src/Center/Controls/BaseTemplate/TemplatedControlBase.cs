/*
 * Base class for server controls whose markup comes from a template, either set inline or loaded
 * from a path held in configuration. OnInit fills TemplatePath and TemplateCssPath from
 * CenterConfigurationUISection by the control's full type name. CreateChildControls then adds the
 * stylesheet link to the page header, instantiates the template and calls the subclass's
 * ImplementLogicControls, and OnPreRender data-binds. GetDataSource reads data keyed by session,
 * user and control from the ASP.NET cache or a local dictionary depending on CacheMode, and it
 * first calls EnsureChildControls so that the template exists.
 */
using System;
using System.Collections.Generic;
using Center.Controls.BaseTemplate.Interfaces;
using Center.Controls.Configuration;
using Center.Controls.Enumerations;

namespace Center.Controls.BaseTemplate
{
    [System.Web.UI.ParseChildren(true)]
    [System.Web.UI.PersistChildren(false)]
    [System.ComponentModel.Bindable(false)]
    public abstract class TemplatedControlBase : System.Web.UI.Control, System.Web.UI.INamingContainer, ITemplateHelper
    {
        protected TemplatedControlBase()
        {
        }

        //=====================================

        protected abstract void ImplementLogicControls();

        private string m_sCssClass = string.Empty;
        /// <summary>
        /// Store read by GetDataSource when CacheMode is None, looked up with the same keys as the
        /// ASP.NET cache.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> m_cDataSources = new System.Collections.Generic.Dictionary<string, object>();

        /// <summary>
        /// Set either by inner template markup or, in CreateControlHierarchy, by Page.LoadTemplate
        /// when TemplatePath is non-empty; the path replaces the inline markup.
        /// </summary>
        private System.Web.UI.ITemplate m_cTemplate = null;
        private bool m_bPerformDataBinding = true;
        private string m_sTemplatePath = string.Empty;
        private string m_sTemplateCssPath = string.Empty;
        /// <summary>
        /// Cache duration in minutes, 30 by default.
        /// </summary>
        private int m_iCacheDuration = 30; //minutes
        /// <summary>
        /// With None, data is read from m_cDataSources; any other mode reads
        /// HttpContext.Current.Cache.
        /// </summary>
        private CacheUsage m_eCacheMode = CacheUsage.None;

        //=====================================

        [System.ComponentModel.Description("Référence du contrôle container")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(null)]
        [System.Web.UI.TemplateContainer(typeof(TemplatedControlBase))]
        [System.ComponentModel.Category("Modèle"), System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty), System.Web.UI.TemplateInstance(System.Web.UI.TemplateInstance.Single)]
        protected System.Web.UI.ITemplate Template
        {
            get { return m_cTemplate; }
            set { m_cTemplate = value; }
        }

        /// <summary>
        /// When true, which is the default, OnPreRender calls DataBind outside design mode.
        /// </summary>
        protected bool PerformDataBinding
        {
            get { return m_bPerformDataBinding; }
            set { m_bPerformDataBinding = value; }
        }

        //=====================================

        [System.ComponentModel.Description("Classe css du composant")]
        [System.ComponentModel.Category("Apparence")]
        [System.ComponentModel.Browsable(true)]
        public string CssClass 
        {
            get
            {
                string _sValue = m_sCssClass;
                return _sValue;
            }
            set
            {
                m_sCssClass = value;
            }
        }

        [System.ComponentModel.Description("Chemin du modèle du contrôle container")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Modèle")]
        public virtual string TemplatePath
        {
            get
            {
                return m_sTemplatePath;
            }

            set
            {
                m_sTemplatePath = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Modèle")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("Chemin de la CSS à appliquer au modèle du contrôle container")]
        public virtual string TemplateCssPath
        {
            get
            {
                return m_sTemplateCssPath;
            }

            set
            {
                m_sTemplateCssPath = value;
            }
        }

        public int CacheDuration
        {
            get
            {
                return m_iCacheDuration;
            }

            set
            {
                m_iCacheDuration = value;
            }
        }

        public CacheUsage CacheMode
        {
            get
            {
                return m_eCacheMode;
            }

            set
            {
                m_eCacheMode = value;
            }
        }

        //=====================================

        public T GetDataSource<T>(string dataKey, bool computeCacheKey) where T : class
        {
            // Builds the child controls first, so the template controls exist and
            // ImplementLogicControls has run before data is read.
            EnsureChildControls();

            // With computeCacheKey false, the caller's key is used verbatim; in the
            // application-wide ASP.NET cache such a key is shared across sessions and controls.
            var _sKey = computeCacheKey ? ComputeCacheKey<T>(dataKey) : dataKey;

            if (CacheMode != CacheUsage.None)
            {
                // A missing key and an entry of another type both give null.
                return (System.Web.HttpContext.Current.Cache[_sKey] == null
                    ? null
                    : System.Web.HttpContext.Current.Cache[_sKey] as T);
            }

            return (!m_cDataSources.ContainsKey(_sKey)
                ? null
                : m_cDataSources[_sKey] as T);
        }

        //=====================================

        public T GetDataSource<T>(string dataKey) where T : class
        {
            var _tType = this.GetDataSource<T>(dataKey, true);
            return _tType;
        }

        //=====================================

        public T GetDataSource<T>() where T : class
        {
            // Passing null makes ComputeCacheKey use T's assembly-qualified name, so this overload
            // keys data by type within the session, user and control.
            var _tType = this.GetDataSource<T>(null);
            return _tType;
        }

        //=====================================

        public T FindControl<T>(string controlID, System.Web.UI.Control container) where T : class
        {
            var _tType = Helper.FindControl<T>(controlID, container);
            return _tType;
        }

        //=====================================

        public T FindControl<T>(string controlID) where T : class
        {
            var _tType = this.FindControl<T>(controlID, this);
            return _tType;
        }

        //=====================================

        public System.Collections.Generic.List<T> SearchControls<T>(System.Web.UI.Control container) where T : class
        {
            var _cData = Helper.SearchControls<T>(container);
            return _cData;
        }

        //=====================================

        public System.Collections.Generic.List<T> SearchControls<T>() where T : class
        {
            var _cData = this.SearchControls<T>(this);
            return _cData;
        }

		//=====================================

		[System.ComponentModel.Browsable(false)]
		public string this[string prop, string format]
		{
			get
			{
				// Formats the raw ViewState value; with the format "{0}", a missing entry comes
				// out as an empty string.
				string _sValue = string.Format(format, this.ViewState[prop]);
				return _sValue;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string this[string prop]
		{
			get
			{
				string _sValue = this[prop, @"{0}"];

				return _sValue;
			}

			set
			{
				// Kept in ViewState, so the value survives postbacks for this control.
				this.ViewState[prop] = value;
			}
		}

		//=====================================

        private string ComputeCacheKey<T>(string dataKey)
        {
            // A null or empty key falls back to T's assembly-qualified name.
            if (string.IsNullOrEmpty(dataKey))
            {
                dataKey = typeof(T).AssemblyQualifiedName;
            }

            // Needs session state on the request, since SessionID is read directly.
            var _sSessionID = System.Web.HttpContext.Current.Session.SessionID;
            var _sUserName = (System.Web.HttpContext.Current.User != null && System.Web.HttpContext.Current.User.Identity != null)
                ? System.Web.HttpContext.Current.User.Identity.Name
                : string.Empty;
            var _sControlUniqueID = this.UniqueID;

            // Example: session 'abc', user 'bob', UniqueID 'list1' and key 'Rows' give
            // 'abc-bob--list1-Rows'. A request with an empty user name gives 'abc---list1-Rows'.
            var _keyResult = string.Format(@"{0}-{1}--{2}-{3}", _sSessionID, _sUserName, _sControlUniqueID, dataKey);
            return _keyResult;
        }

		//=====================================

        private void LoadTemplate()
        {
            TemplateControlConfigurationElement _cControl = null;
            // A path already set in markup is kept. Only an empty path is filled from
            // configuration, and a missing section or entry leaves it empty.
            if (string.IsNullOrEmpty(this.TemplatePath))
            {
                if ((CenterConfigurationUISection.Instance != null))
                    _cControl = CenterConfigurationUISection.Instance.TemplateControls[this.GetType().FullName];

                if (_cControl == null)
                {
                    this.TemplatePath = string.Empty;
                }
                else
                {
                    this.TemplatePath = _cControl.TemplatePath;
                }
            }

            //=====================================

            if (string.IsNullOrEmpty(this.TemplateCssPath))
            {
                // The configuration entry found for TemplatePath is reused when there is one,
                // which avoids a second lookup.
                if ((_cControl == null) && (CenterConfigurationUISection.Instance != null))
                    _cControl = CenterConfigurationUISection.Instance.TemplateControls[this.GetType().FullName];

                if (_cControl == null)
                {
                    this.TemplateCssPath = string.Empty;
                }
                else
                {
                    this.TemplateCssPath = _cControl.TemplateCssPath;
                }
            }
        }

        //=====================================

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Markup values are already applied at Init, so this keeps them and fills only the
            // empty paths before any child controls are built.
            LoadTemplate();
        }

        protected override void CreateChildControls()
        {
            // Guards against building twice, since both EnsureChildControls and the framework can
            // call this.
            if (this.ChildControlsCreated)
            {
                return;
            }

            // Clearing first means a rebuild, after ChildControlsCreated is reset, does not keep
            // the old controls.
            Controls.Clear();

            CreateControlHierarchy();
            ChildControlsCreated = true;
        }

		//=====================================

        protected override void OnPreRender(EventArgs e)
        {
            // In the page lifecycle, PreRender comes after postback event handling, so binding
            // here sees data changed by those handlers; design surfaces skip it.
            if (this.PerformDataBinding && !DesignMode)
            {
                DataBind();
            }
            base.OnPreRender(e);
        }

        //=====================================

        protected virtual void CreateControlHierarchy()
        {
            // Paths already filled during OnInit are left as they are, so this second call matters
            // only while they are still empty.
            LoadTemplate();
            
            //=====================================

            //insertion de la CSS avant le template
            if ((Page != null) && (!string.IsNullOrEmpty(this.TemplateCssPath)))
            {
                var _cCSS = new System.Web.UI.HtmlControls.HtmlLink();
                _cCSS.Attributes.Add(@"href", this.TemplateCssPath);
                _cCSS.Attributes.Add(@"type", @"text/css");
                _cCSS.Attributes.Add(@"rel", @"stylesheet");

                if (Page.Header != null)
                {
                    Page.Header.Controls.Add(_cCSS);
                }
            }

            //=====================================

            if (!string.IsNullOrEmpty(this.TemplatePath))
            {
                // A configured path replaces any inline template.
                this.Template = Page.LoadTemplate(this.TemplatePath);
            }

            if (this.Template != null)
            {
                // Instantiating adds the template's controls as children of this naming container,
                // which scopes their IDs to it. ImplementLogicControls runs after this and can
                // reach them through FindControl<T>.
                this.Template.InstantiateIn(this);
            }

            //=====================================

            ImplementLogicControls();
        }
    }

    //=====================================
    //=====================================
}
