using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MyGlobal;

namespace Center.UserControls
{
    /// <summary>
    /// Permet l'affichage de LA fenetre A PROPOS
    /// </summary>
    public partial class UserControlAPropos : UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            lbProduit.Text = MyGlobal.MyEditeur.Editeur.NomProduits[MyGlobal.FW.MyEditeur.MyEnum.EnumProduit.NetReporting];
            lbVersion.Text = string.Format("{0} (Mobilité HTML5-{1})", MyGlobal.MyEditeur.Editeur.VersionComplete, mrConstante.Units.mrConstante.GetVersion());
            lbCopyright.Text = MyGlobal.MyEditeur.Editeur.Copyright;
            lbSociete.Text = MyGlobal.MyEditeur.Editeur.Nom;
        }

        /// <summary>
        /// Only the button's ID is stored, so the extender resolves it by ID.
        /// </summary>
        public void SetAProposButton(LinkButton openButton)
        {
            mpeAPropos.TargetControlID = openButton.ID;
        }

        public void SetAProposButton2(LinkButton openButton)
        {
            mpeAPropos2.TargetControlID = openButton.ID;
        }
    }
}
