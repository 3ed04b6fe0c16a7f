/*
 * MyClasseur wraps one workbook of an mrReporting.TmrReporting object for the web layer. The
 * constructor copies the identity, description, publication window and embedded-mode flag once.
 * Load later copies the display options, CSS, page list and reports and then marks the workbook
 * loaded. EmbeddedCode builds an iframe snippet from the current request's host and an encoded
 * token. FindPageOf and ApplyDefaultCondition read pages or the reporting object, so Load must run
 * before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Diagnostics;
using Borland.Vcl;
using System.Web;
using System.Threading;

namespace Center.Classes.MyReportDotNet
{
	[DebuggerDisplay("Nom = {Name}")]
	public sealed partial class MyClasseur
	{
		private readonly NamedLabel pageSynchronizedObject;
		private readonly MyProjet project;
		/// <summary>
		/// Not set by the constructor; only Load assigns it, so ApplyDefaultCondition works only
		/// after Load.
		/// </summary>
		private mrReporting.TmrReporting reporting;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly string name;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		mrConstante.TPositionOngletToutesPages allPagesTabPosition;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly string folder;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly string owner;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly string label;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly string description;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly string descriptionHtml;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly bool isEmbeddedMode;
		
		/// <summary>
		/// Cache for EmbeddedCode: null until the property is first read, then holds the built
		/// iframe markup.
		/// </summary>
		string embeddedCode;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly string loadError;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly bool isPublicationStarted;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly DateTime publicationStart;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly bool isPublicationEnded;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly DateTime publicationEnd;
		
		/// <summary>
		/// Set to true as the last step of Load, after every other option has been copied.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool isLoaded;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool isNoHeader;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool isTabHidden;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool isReportUpdated;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool isResponsive;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool isAutoRefresh;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool areReportBordersHidden;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string cssHtml;
		
		/// <summary>
		/// Null until Load replaces it with a copy of the reporting object's page list.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		List<MyPage> pages;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		List<MyReport_> reports;
		/// <summary>
		/// Reads e only here and does not keep it; the reporting field stays null until Load.
		/// </summary>
		internal MyClasseur(mrReporting.TmrReporting e, MyProjet x)
		{
			project = x;
			name = e.Nom;
			folder = e.NomDossier;
			owner = e.Proprietaire;
			label = e.GetLibelle(e.mrLangue);
			description = e.DescriptionList.get_Values(e.GetIdLangue());
			// Same text as description, with each Environment.NewLine replaced by "<br />"; on
			// Windows, "A\r\nB" becomes "A<br />B".
			descriptionHtml = e.DescriptionList.get_Values(e.GetIdLangue()).Replace(Environment.NewLine, "<br />");
			// Embedded mode holds only when both conditions are met: the project allows it and the
			// current user name is the guest account (Constantes.s_GuestName), compared case-insensitively.
			isEmbeddedMode = x.IsPostCenterAllowed() && string.Equals(x.GetUserName(), MyGlobal.Constantes.s_GuestName, StringComparison.OrdinalIgnoreCase);
			loadError = e.ErreurChargement;
			isPublicationStarted = e.IsDebutPublication;
			// The conversion uses the current thread's culture at construction time, so both dates
			// depend on the thread that creates the workbook.
			publicationStart = e.DateDebutPublication.ToDateTime(Thread.CurrentThread.CurrentCulture);
			isPublicationEnded = e.IsFinPublication;
			publicationEnd = e.DateFinPublication.ToDateTime(Thread.CurrentThread.CurrentCulture);
			// The key includes the workbook name, so each workbook name gets its own NamedLabel
			// instance.
			pageSynchronizedObject = new NamedLabel("mrPage-ClasseurGetEnregistrementTousPageSynchronizedObject" + Name);
		}
		
		public string Name
		{
			get
			{
				return this.name;
			}
		}
		
		/// <summary>
		/// Replaces every space and dot in Name with an underscore; for example, "Sales 2.0"
		/// becomes "Sales_2_0".
		/// </summary>
		public string NomFormated
		{
			get
			{
				string nomFormated;
				string NomValue = this.Name.Replace(' ', '_');
				NomValue = NomValue.Replace('.', '_');
				nomFormated = NomValue;
				return nomFormated;
			}
		}
		
		public mrConstante.TPositionOngletToutesPages PositionOngletToutesPages
		{
			get
			{
				return this.allPagesTabPosition;
			}
		}
		private void SetAllPagesTabPosition(mrConstante.TPositionOngletToutesPages e)
		{
			this.allPagesTabPosition = e;
		}
		
		public string Dossier
		{
			get
			{
				return this.folder;
			}
		}
		
		public string Proprietaire
		{
			get
			{
				return this.owner;
			}
		}
		
		public string Libelle
		{
			get
			{
				return this.label;
			}
		}
		
		public string Description
		{
			get
			{
				return this.description;
			}
		}
		
		public string DescriptionHTML
		{
			get
			{
				return this.descriptionHtml;
			}
		}
		
		public bool IsModeEmbedded
		{
			get
			{
				return this.isEmbeddedMode;
			}
		}
		
		/// <summary>
		/// Built on the first read and cached. It needs HttpContext.Current, so the first read must
		/// happen during a web request. Later reads reuse the host taken from that first request.
		/// </summary>
		public string EmbeddedCode
		{
			get
			{
				if (this.embeddedCode == null)
				{
				    var myUrl = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
				    // The token carries the project name, this workbook's name and two fixed
				    // strings.
				    string queryString = EmbeddedTokenEncoder.Encode(new EmbeddedTokenData(this.project.GetProjectName(), this.Name, "EMBEDDED","EMBEDDEDDIFUL"));
				    
				    this.embeddedCode = string.Format("<iframe src=\"{0}/Center.web/EmbeddedClasseur.aspx?{1}\" frameBorder=\"0\"> <p> Your browser does not support iframes. </p> </iframe>", myUrl, queryString);
				}
				string embeddedCode;
				embeddedCode = this.embeddedCode;
				return embeddedCode;
			}
		}
		
		public bool IsAfficherDetails
		{
			get
			{
				bool isAfficherDetails;
				// Details are shown when a description exists or when embedded mode is on, even if
				// the description is empty.
				isAfficherDetails = (this.HasDescription || this.IsModeEmbedded);
				return isAfficherDetails;
			}
		}
		
		public bool HasDescription
		{
			get
			{
				bool hasDescription;
				// A null description and an empty description both count as none.
				hasDescription = !string.IsNullOrEmpty(this.Description);
				return hasDescription;
			}
		}
		
		public string ErreurChargement
		{
			get
			{
				return this.loadError;
			}
		}
		
		public bool HasErreurChargement
		{
			get
			{
				bool hasErreurChargement;
				hasErreurChargement = !string.IsNullOrEmpty(this.ErreurChargement);
				return hasErreurChargement;
			}
		}
		
		public bool IsDebutPublication
		{
			get
			{
				return this.isPublicationStarted;
			}
		}
		
		public DateTime DateDebutPublication
		{
			get
			{
				return this.publicationStart;
			}
		}
		
		public bool IsFinPublication
		{
			get
			{
				return this.isPublicationEnded;
			}
		}
		
		public DateTime DateFinPublication
		{
			get
			{
				return this.publicationEnd;
			}
		}
		internal bool IsLoaded()
		{
			return this.isLoaded;
		}
		private void SetLoaded(bool e)
		{
			this.isLoaded = e;
		}
		internal bool IsNoHeader()
		{
			return this.isNoHeader;
		}
		private void SetNoHeader(bool e)
		{
			this.isNoHeader = e;
		}
		internal bool IsTabHidden()
		{
			return this.isTabHidden;
		}
		private void SetTabHidden(bool e)
		{
			this.isTabHidden = e;
		}
		internal bool IsReportUpdated()
		{
			return this.isReportUpdated;
		}
		private void SetReportUpdated(bool e)
		{
			this.isReportUpdated = e;
		}
		internal bool IsResponsive()
		{
			return this.isResponsive;
		}
		private void SetResponsive(bool e)
		{
			this.isResponsive = e;
		}
		internal bool IsAutoRefresh()
		{
			return this.isAutoRefresh;
		}
		private void SetAutoRefresh(bool e)
		{
			this.isAutoRefresh = e;
		}
		internal bool AreReportBordersHidden()
		{
			return this.areReportBordersHidden;
		}
		private void SetReportBordersHidden(bool e)
		{
			this.areReportBordersHidden = e;
		}
		internal string GetCssHtml()
		{
			return this.cssHtml;
		}
		private void SetCssHtml(string e)
		{
			this.cssHtml = e;
		}
		internal List<MyPage> GetPages()
		{
			return this.pages;
		}
		private void SetPages(List<MyPage> e)
		{
			this.pages = e;
		}
		internal List<MyReport_> GetReports()
		{return this.reports;}
		private void SetReports(List<MyReport_> e)
		{
			this.reports = e;
		}
		/// <summary>
		/// Locks on e.MyOwner, so loads that share the same owner object run one at a time. The
		/// loaded flag is set last, inside the lock.
		/// </summary>
		internal void Load(mrReporting.TmrReporting e)
		{
			lock (e.MyOwner)
			{
				this.reporting = e;
				this.reporting.VerifierChargement();
				this.SetAllPagesTabPosition(this.reporting.PositionOngletToutesPages);
				this.SetNoHeader(this.reporting.IsSansEntete);
				this.SetTabHidden(this.reporting.IsMasquerOnglet);
				this.SetReportUpdated(this.reporting.IsMettreAJourReport);
				this.SetResponsive(this.reporting.IsResponsive);
				this.SetAutoRefresh(this.reporting.IsActualisationAuto);
				this.SetReportBordersHidden(this.reporting.IsMasquerBorduresReports);
				this.SetCssHtml(this.reporting.FeuilleStyleCSSHTML());
				// ToList makes a new list, so later changes to mrPageList do not show up in the
				// pages held here.
				this.SetPages(Iterators.AsEnumerable(this.reporting.mrPageList).ToList());
				this.LoadReports(this.reporting);
				this.SetLoaded(true);
			}
		}
		internal IEnumerable<MyPage> EnumeratePages()
		{
			return new ClasseurPageIterator(-2, this);
		}
		/// <summary>
		/// Returns the first page, in EnumeratePages order, whose reports include e when compared
		/// with ==. Returns null when no page holds it.
		/// </summary>
		internal MyPage FindPageOf(MyReport_ e)
		{
			foreach (MyPage p in this.EnumeratePages())
			{
				if (p.GetReports().Any((MyReport_ r) => {return r == e;}))
				{
					return p;
				}
			}
			return null;
		}
		/// <summary>
		/// Passes the report object behind e to the reporting object stored by Load.
		/// </summary>
		internal void ApplyDefaultCondition(MyReport_ e)
		{
			this.reporting.ChangerConditionEnValeurParDefaut(e.GetReport());
		}
	}
}
