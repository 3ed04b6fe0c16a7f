/*
 * Drives a templated licence-management screen for two locks, one for floating access and one for
 * named access. It shows their status, activates them from typed keys or from profiles fetched
 * online for a code, deactivates them automatically or by hand, applies a renewal code, and edits
 * the named logins. ImplementLogicControls runs on every request: it rebuilds the locks, finds the
 * template controls, wires every handler and then prepares whichever MultiView view is active.
 * Click handlers switch views through Etapise and call the matching Prepare method. Key rows,
 * logins, the step and several flags survive postbacks in ViewState, and OnPreRender rebinds the
 * lists last so each handler's changes appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using MyGlobal;
using MyGlobal.FW.Cryptage;

using Center.Classes.Serialisation;
using Center.Classes.Serialisation.Classe;
using Center.Classes.Serialisation.MyEnum;
using Center.Controls.Extensions;

namespace Center.Controls
{
  /// <summary>
  /// Every control field stays null until ImplementLogicControls has resolved it from the template,
  /// so no handler or helper may run before that method.
  /// </summary>
  public class SerialisationControl : BaseTemplate.TemplatedControlBase
  {
    /// <summary>
    /// The step is held in ViewState through Etape, where null means no operation has finished yet.
    /// The activation and deactivation handlers go ahead only while it is null and then set it to
    /// AccesSuite, so a second submit in the same flow returns early.
    /// </summary>
    public enum EtapeUI { Acces, AccesSuite };
    
    /// <summary>
    /// Relative redirect target shared by both return handlers.
    /// </summary>
    public const string PRODUIT_CENTER = "ProductCenter";

    private MultiView mvEtapes;
    private ListView lvAScinder, lvADesactiver;
    private View vActivation, vActiveLe, vActiveNominative, vDesactivation;
    private HtmlGenericControl ucDateLimite;
    /// <summary>
    /// Holds every HtmlGenericControl whose ID ends with "hmsmeActive". Etapise hides all of them,
    /// while btnValider7 hides only the first.
    /// </summary>
    private HtmlGenericControl[] hmsmeSouhaite;
    private HtmlGenericControl hmsmeDesactive;
    private ListBox lbLibellesProduits, lbLibellesDesactives;
    private IButtonControl btnAccedeSuite;
    private Button btnAccepteFlottant, btnAccepteNominatif;
    private LinkButton lbQuitterMessageExpiration, lbAjoutChampSaisie, lbAjoutLogin;
    /// <summary>
    /// Both locks are built anew on each request, so anything that must last beyond the request has
    /// to be written with SaveState.
    /// </summary>
    private Verrou verrouFlottant;
    private VerrouNomme verrouNominatif;
    /// <summary>
    /// These flags are per request because the control instance is rebuilt on each postback.
    /// Handlers set them after changing Keys (ActualiseUI) or Logins (ActualiseUIBis) so that
    /// OnPreRender rebinds the matching ListView.
    /// </summary>
    private bool ActualiseUI = false, ActualiseUIBis = false;
    /// <summary>
    /// Set by lvAScinder_ItemDataBound and invoked once in OnPreRender. Each bound row overwrites
    /// it, so only the last bound row's focus script runs.
    /// </summary>
    private Action LeftFinished;
    
    public SerialisationControl() : base() {}

    /// <summary>
    /// A missing ViewState entry reads as false. PrepareEcranDesactivation and
    /// PrepareEcranActivation set it to true, and from then on the deactivation list is no longer
    /// rebuilt.
    /// </summary>
    private bool ShowEvaluationWindow
    {
      get { return ViewState["ShowEvaluationWindow"] != null && (bool)ViewState["ShowEvaluationWindow"]; }
      set { ViewState["ShowEvaluationWindow"] = value; }
    }

    /// <summary>
    /// Three-valued flag. Null means no key row has been added or removed yet, so OnPreRender
    /// leaves lbAjoutChampSaisie alone. Deleting a row sets it to true (show the add link) and
    /// adding a row sets it to false (hide it).
    /// </summary>
    private bool? RetourBoutonLbQuitterMessageExpiration
    {
      get { var res = ViewState["RetourBoutonLbQuitterMessageExpiration"] != null ? (bool?) ViewState["RetourBoutonLbQuitterMessageExpiration"] : (bool?) null;
        return res;
      }
      set { ViewState["RetourBoutonLbQuitterMessageExpiration"] = value; }
    }

    /// <summary>
    /// Stays false until ActionSurEcran first runs, and that first run is the only time
    /// ActionSurEcran resets Keys to a single empty row.
    /// </summary>
    private bool TryingNominativeAccess
    {
      get { return ViewState["TryingNominativeAccess"] != null && (bool)ViewState["TryingNominativeAccess"]; }
      set { ViewState["TryingNominativeAccess"] = value; }
    }

    /// <summary>
    /// Key rows bound to lvAScinder and kept in ViewState. The value is null until InitKeysFields
    /// or BindKeys creates it, and row positions must match the hfIndex values read by
    /// GetIndexItem.
    /// </summary>
    private List<CleEtat> Keys
    {
      get { return ViewState["Keys"] as List<CleEtat>; }
      set { ViewState["Keys"] = value; }
    }

    /// <summary>
    /// Login rows bound to lvADesactiver. The value is null until PrepareEcranLogins loads them
    /// from the named lock, and row positions match each delete button's CommandArgument.
    /// </summary>
    private List<DynaInput> Logins
    {
      get { return ViewState["Logins"] as List<DynaInput>; }
      set { ViewState["Logins"] = value; }
    }

    /// <summary>
    /// Rows shown in lbLibellesDesactives. DesactivationCle uses the listbox's selected indices
    /// directly as indexes into this list, so both must keep the same order.
    /// </summary>
    private List<DesactivationAutoSource> DesactivationAutosource
    {
      get { return ViewState["DesactivationAutosource"] as List<DesactivationAutoSource>; }
      set { ViewState["DesactivationAutosource"] = value; }
    }

    /// <summary>
    /// The "as EtapeUI?" cast yields null when the entry is missing, which is the "no step yet"
    /// state tested by the handlers.
    /// </summary>
    private EtapeUI? Etape
    {
      get { var res = ViewState["EtapeUI"] as EtapeUI?; return res; }
      set { ViewState["EtapeUI"] = value; }
    }

    /// <summary>
    /// Does nothing without a template. The locks are created and checked before PrepareUI, which
    /// queries NeedsActivation. Event subscriptions are not persisted between requests, so every
    /// handler is attached again on each request, before postback events are raised.
    /// </summary>
    protected override void ImplementLogicControls()
    {
      if (Template == null) return;

      PerformDataBinding = false;

      // CheckLicense is called on each lock before any of its state is read later in the request.
      verrouFlottant = new Verrou(EnumProduitCenter.AccesFlottant);
      verrouNominatif = new VerrouNomme(EnumProduitCenter.AccesNomme);
      verrouFlottant.CheckLicense();
      verrouNominatif.CheckLicense();
      
      var btnValider = FindControl<Button>("btnValider");
      var btnValider3 = FindControl<Button>("btnValider3");
      var btnValider4 = FindControl<Button>("btnValider4");
      var btnValider5 = FindControl<Button>("btnValider5");
      var btnValider6 = FindControl<Button>("btnValider6");

      var btnValider7 = FindControl<Button>("btnValider7");
      var lbRetourConfirmation = FindControl<LinkButton>("lbRetourConfirmation");

      mvEtapes = FindControl<MultiView>("mvEtapes");
      lbQuitterMessageExpiration = FindControl<LinkButton>("lbQuitterMessageExpiration");
      vActivation = FindControl<View>("vActivation");
      vActiveLe = FindControl<View>("vActiveLe");
      vActiveNominative = FindControl<View>("vActiveNominative");
      // The view stored as vDesactivation has the ID "vActive". It is the login configuration
      // view, which btnValider7 activates and which PrepareUI prepares through its final else
      // branch.
      vDesactivation = FindControl<View>("vActive");
      ucDateLimite = FindControl<HtmlGenericControl>("ucDateLimite");
      lbLibellesProduits = FindControl<ListBox>("lbLibellesProduits");
      lbLibellesDesactives = FindControl<ListBox>("lbLibellesDesactives");
      btnAccedeSuite = FindControl<IButtonControl>("btnAccedeSuite");
      btnAccepteFlottant = FindControl<Button>("btnAccepteFlottant");
      btnAccepteNominatif = FindControl<Button>("btnAccepteNominatif");
      // Searches the whole template and keeps every match, so several elements may share the
      // suffix.
      hmsmeSouhaite = SearchControls<HtmlGenericControl>().Where(o => o.ID.EndsWith("hmsmeActive")).ToArray();
      hmsmeDesactive = FindControl<HtmlGenericControl>("hmsmeDesactive");

      btnValider.Click += btnValider_Click;
      btnValider3.Click += btnValider3_Click;
      btnValider4.Click += btnValider4_Click;
      btnValider5.Click += btnValider5_Click;
      btnValider6.Click += btnValider6_Click;
      btnValider7.Click += btnValider7_Click;
      lbRetourConfirmation.Click += lbRetourConfirmation_Click;
      btnAccedeSuite.Click += btnAccedeSuite_Click;
      btnAccepteFlottant.Click += btnAccepteFlottant_Click;
      btnAccepteNominatif.Click += btnAccepteNominatif_Click;

      // On postback the return link redirects in two cases: when the step is AccesSuite and the
      // activation or deactivation view is showing, or when the renewal view vActivation is
      // showing, whatever the step. In every other case this handler is not attached.
      if (Page.IsPostBack)
      {
        View activeView = mvEtapes.GetActiveView();
        if ((EtapeUI.AccesSuite == Etape && (vActiveLe == activeView || vActiveNominative == activeView)) || 
            vActivation == activeView)
        {
          lbQuitterMessageExpiration.Click += lbRetour_Click;
        }
      }

      // Must come last, because it relies on the controls resolved above and on the checked locks.
      PrepareUI();
    }

    /// <summary>
    /// Builds the text shown in place of a web service response when the call throws, combining a
    /// translated prefix with the exception message. Callers put it in msg, and that msg is then
    /// either shown or, in DesactivationCle, tested with StartsWith("x").
    /// </summary>
    private string ErreurCallWebService(Exception ex)
    {
      string result = string.Format(StringTable.aqn(503637291), Traduction.rs_ErrorWebServiceCall, ex.Message);
      return result;
    }

    /// <summary>
    /// Sorts each row of Keys into floating (tests[0], letter 'a') or named (tests[1], letter 'n')
    /// and collects accepted keys in dValidKeys under that letter. A row is refused with
    /// alreadyUpdatedMsg when revalider equals the lock's NeedsActivation, and a second key for the
    /// same letter makes Dictionary.Add throw, which marks the row as a duplicate. Example: two
    /// floating keys with the floating lock not needing activation and revalider true: the first is
    /// stored and the second is marked duplicate.
    /// </summary>
    private void TestUpdateStatus(
      Func<string, bool>[] tests, Dictionary<char, string> dValidKeys, bool revalider, 
      string alreadyUpdatedMsg, ref bool ok, ref string errorText)
    {
      // Lambdas cannot capture ref parameters in C#, so ok and errorText are copied into locals
      // and written back after the loop. toutValide only ever goes from true to false, and the
      // last failing row's message wins.
      bool cleValide = false;
      string messageErreur = errorText;
      bool toutValide = ok;
      Action<string, CleEtat> simpleMarking;
      Action<CleEtat> doublonMark;

      simpleMarking = (message, item) =>
      {
        cleValide = false;
        toutValide = false;
        messageErreur = message;
        item.LabelResultat = message;
        item.ImageResultat = "~/Ressources/Images/invalide.ico";
      };

      doublonMark = item =>
      {
        cleValide = false;
        toutValide = false;
        messageErreur = Traduction.rs_Ducplicate;
        item.LabelResultat = Traduction.rs_Ducplicate;
        item.ImageResultat = "~/Ressources/Images/invalide.ico";
      };

      for (int i = 0; i < Keys.Count; i++)
      {
        cleValide = false;

        // Every row after the first becomes non-deletable during validation. btnValider3 then sets
        // CanDelete again according to the overall result.
        if (0 < i)
        {
          Keys[i].CanDelete = false;
        }

        // The assignment inside the condition keeps the test result in cleValide, and a key that
        // passes tests[0] is never tried against tests[1].
        if (cleValide = tests[0](Keys[i].Cle))
        {
          Keys[i].LabelResultat = Traduction.rs_ProductAcces;

          if (revalider == verrouFlottant.NeedsActivation())
          {
            // simpleMarking also clears cleValide, so UpdateValidity below marks this row invalid.
            simpleMarking(alreadyUpdatedMsg, Keys[i]);
          }
          else
          {
            try
            {
              dValidKeys.Add('a', Keys[i].Cle);
              Keys[i].ImageResultat = "~/Ressources/Images/valide.ico";
            }
            catch (ArgumentException)
            {
              // Reached when 'a' is already in the dictionary, either from an earlier row or from
              // the caller.
              doublonMark(Keys[i]);
            }
          }
        }
        else if (cleValide = tests[1](Keys[i].Cle))
        {
          Keys[i].LabelResultat = Traduction.rs_ProductAccesNamed;

          if (revalider == verrouNominatif.NeedsActivation())
          {
            simpleMarking(alreadyUpdatedMsg, Keys[i]);
          }
          else
          {
            try
            {
              dValidKeys.Add('n', Keys[i].Cle);
              Keys[i].ImageResultat = "~/Ressources/Images/valide.ico";
            }
            catch (ArgumentException)
            {
              doublonMark(Keys[i]);
            }
          }
        }
        else
        {
          // A key that matches neither product is refused, but messageErreur stays unchanged, so a
          // failure caused only by invalid keys keeps the caller's default message.
          toutValide = false;
          Keys[i].ImageResultat = "~/Ressources/Images/invalide.ico";
          Keys[i].LabelResultat = Traduction.rs_Invalid;
        }

        // Sets the row's final result image from cleValide and turns its result display on.
        UpdateValidity(i, cleValide);
      }

      ActualiseUI = true;
      ok = toutValide;
      errorText = messageErreur;
    }

    /// <summary>
    /// Called for each key row as it is created. It attaches the delete handler only when the bound
    /// CleEtat allows deletion, constrains the key field's validator, and routes text changes back
    /// into Keys through textChange_KeyInput.
    /// </summary>
    private void TraitementLogin(System.Web.UI.WebControls.ListViewItem item, string ctrlText, string validator, int max)
    {
      var input = item.FindControl(ctrlText) as TextBox;
      var regExpv = item.FindControl(validator) as RegularExpressionValidator;

      if (((CleEtat)item.DataItem).CanDelete)
      {
        var lb = item.FindControl("btnSupprimer") as LinkButton;
        lb.Click += LbSuppressionCle_Click;
      }

      // ASP.NET's validator needs the whole input to match, so with max = 20 the expression
      // "([a-zA-Z0-9_-]){20}$" accepts exactly twenty letters, digits, underscores or hyphens.
      regExpv.ValidationExpression = string.Format(@"([a-zA-Z0-9_-]){{{0}}}$", max.ToString());

      input.TextChanged += textChange_KeyInput;
    }

    /// <summary>
    /// Gets the row's position in Keys from the "hfIndex" hidden field next to the control.
    /// int.Parse throws if the field is empty or holds no number.
    /// </summary>
    private int GetIndexItem (Control control)
    {
      var hfi = control.Parent.FindControl("hfIndex") as HiddenField;

      int indexItem = int.Parse(hfi.Value);
      return indexItem;
    }

    private void UpdateValidity(int index, bool valide)
    {
      Keys[index].ShowResult = true;
      Keys[index].ImageResultat = valide ? "~/Ressources/Images/valide.ico" : "~/Ressources/Images/invalide.ico";
    }

    /// <summary>
    /// The three arguments map in order to btnAccedeSuite, btnAccepteFlottant and
    /// btnAccepteNominatif.
    /// </summary>
    private void ActualisationBoutonsNavigation(bool visibilite1, bool visibilit2, bool visibilite3)
    {
      ((WebControl)this.btnAccedeSuite).Visible = visibilite1;
      this.btnAccepteFlottant.Visible = visibilit2;
      this.btnAccepteNominatif.Visible = visibilite3;
    }

    /// <summary>
    /// Switches the MultiView, records the step in ViewState and hides every element collected in
    /// hmsmeSouhaite.
    /// </summary>
    private void Etapise(View vActive, EtapeUI? etape)
    {
      mvEtapes.SetActiveView(vActive);
      Etape = etape;

      hmsmeSouhaite.ForEach(o => o.Visible = false);
    }

    /// <summary>
    /// Saves the serial number only when it is empty or differs from code. It then writes the key
    /// for each letter present, clears that lock's token and saves it. An empty dictionary, as from
    /// btnValider6 with no product selected, reaches the throw below. On success it shows the
    /// result message, stores the step and makes the activation view read-only.
    /// </summary>
    private void ActivationOK(string code, Dictionary<char, string> keys, Label label, EnumProduitCenter typeProduit, EtapeUI etapeActive)
    {
      if (string.IsNullOrEmpty(Verrou.GetSerialNumber()) || code != Verrou.GetSerialNumber())
      {
        Verrou.SetSerialNumber(code);
      }

      if (keys.ContainsKey('a'))
      {
        verrouFlottant.SetLicenseKey(keys['a']);
        verrouFlottant.SetLicenseToken(string.Empty);
        verrouFlottant.SaveState();
      }

      if (keys.ContainsKey('n'))
      {
        verrouNominatif.SetLicenseKey(keys['n']);
        verrouNominatif.SetLicenseToken(string.Empty);
        verrouNominatif.SaveState();
      }

      if (!keys.ContainsKey('a') && !keys.ContainsKey('n'))
      {
        // This check runs after the serial number may already have been stored.
        throw new Exception(Traduction.rs_NoAccesOrNamedKeySpecified);
      }

      lbAjoutChampSaisie.Visible = false;
      label.Text = string.Format(Traduction.rs_ActivationReussi, LibelleProduit(typeProduit));

      Etape = etapeActive;

      SetVisibiliteLbRetourConfirmation();
      DisableControls(vActiveLe);
    }

    /// <summary>
    /// For each letter present, the supplied key becomes the lock's licence token and the lock is
    /// saved. A manual deactivation (desactivationAuto false) adds the manual-deactivation
    /// instructions below the success text, and the deactivation view is then made read-only.
    /// </summary>
    private void DesactivationOK(Dictionary<char, string> keys, Label label, EnumProduitCenter typeProduit, EtapeUI etapeActive, bool desactivationAuto)
    {
      if (keys.ContainsKey('a'))
      {
        verrouFlottant.SetLicenseToken(keys['a']);
        verrouFlottant.SaveState();
      }

      if (keys.ContainsKey('n'))
      {
        verrouNominatif.SetLicenseToken(keys['n']);
        verrouNominatif.SaveState();
      }

      label.Text = string.Format(Traduction.rs_DesactivationReussi, LibelleProduit(typeProduit));

      if (desactivationAuto == false)
      {
        label.Text += Environment.NewLine + Environment.NewLine + Traduction.rs_DesactivationManuelleMsg;
      }

      Etape = etapeActive;

      SetVisibiliteLbRetourConfirmation();
      DisableControls(vActiveNominative);
    }

    /// <summary>
    /// test1 true (btnValider4) calls the web service to deactivate each selected entry. test1
    /// false (btnValider5) records the keys without any call. The method acts only while Etape is
    /// null, and each selected row's key is stored under the letter found from its product label,
    /// or under 'a' when no letter matches.
    /// </summary>
    private void DesactivationCle(bool test1)
    {
      string msg;
      Label labelConsolidation = FindControl<Label>("lConsolidation");
      Dictionary<char, string> cleDecryptees = new Dictionary<char, string>();
      bool doubon = false;
      EnumProduitCenter typeProduit;
      EtapeUI etape;

      if (null == Etape)
      {
        typeProduit = EnumProduitCenter.AccesNomme;
        etape = EtapeUI.AccesSuite;
      }
      else
      {
        return;
      }

      msg = string.Empty;
      foreach (int i in lbLibellesDesactives.GetSelectedIndices())
      {
        bool autoDesactok = true;

        if (test1)
        {
          try
          {
            msg = Verrou.DeactivateProfile(DesactivationAutosource[i].CleDesactivation);
          }
          catch (Exception ex)
          {
            autoDesactok = false;
            msg = ErreurCallWebService(ex);
          }

          // Stops at the first entry whose call threw and whose message begins with "x", and
          // nothing is saved. Two selected rows that map to the same letter would make the Add
          // below throw.
          if (!autoDesactok && msg.StartsWith("x"))
          {
            msg = string.Format("{0} <br/><br/> {1}", msg, Traduction.rs_NoUnRegisterDone);
            doubon = true;
            break;
          }
        }

        char? charProduit = Profil.GetLetterProductFromTest(o => o.Value == DesactivationAutosource[i].LabelProduit);
        cleDecryptees.Add(charProduit == null ? 'a' : charProduit.Value, DesactivationAutosource[i].CleDesactivation);
      }
      
      if (doubon)
      {
        labelConsolidation.Text = msg;
      }
      else
      {
        DesactivationOK(cleDecryptees, labelConsolidation, typeProduit, etape, test1);
      }
    }

    private string LibelleProduit(EnumProduitCenter typeProduit)
    {
      switch (typeProduit)
      {
        case EnumProduitCenter.AccesNomme:
          return Traduction.rs_ProductAccesAndOrNamed;

        default: 
          throw new Exception("Produit flottant/nommé attendu");
      }
    }

    private void InitKeysFields()
    {
      Keys = new List<CleEtat> { new CleEtat() };
    }

    private void PrepareLibelleProduit(string code)
    {
      try
      {
        var elus = new List<Profil>();
        string result = Verrou.ListProfiles(code);

        foreach (string r in result.Split(new string[]{ "@@@" }, StringSplitOptions.None))
        {
          if (!r.Contains("x"))
          {
            var profilTmp = new Profil(r, "0");

            if ('a' == profilTmp.Produit || 'n' == profilTmp.Produit)
            {
              elus.Add(profilTmp); // Seuls les produits flottant et nominatif sont manipulables
            }
          }
        }

        lbLibellesProduits.DataSource = elus;
        lbLibellesProduits.DataValueField = "Value";
        lbLibellesProduits.DataTextField = "Text";
      }
      catch (Exception ex)
      {
        // If the lookup throws, the list shows a single entry holding the formatted error text,
        // with the same string as both value and text.
        lbLibellesProduits.DataSource = new Tuple<string>[] { new Tuple<string>(ErreurCallWebService(ex)) };
        lbLibellesProduits.DataValueField = "Item1";
        lbLibellesProduits.DataTextField = "Item1";
      }
    }

    /// <summary>
    /// Etape.Value throws when Etape is null, so callers must store the step first, as ActivationOK
    /// and DesactivationOK do.
    /// </summary>
    private void SetVisibiliteLbRetourConfirmation()
    {
      LinkButton lb = FindControl<LinkButton>("lbQuitterMessageExpiration");
      if (EtapeUI.AccesSuite == Etape.Value)
      {
        lb.Visible = true;
        Label lb1 = FindControl<Label>("lbQuitterMessageExpiration1");
        lb1.Text = Traduction.rs_Retour;
      }
      else
      {
        lb.Visible = false;
      }
    }

    /// <summary>
    /// On the first request it sets the navigation buttons from the two NeedsActivation results.
    /// With a serial number present: both true gives (false, true, false), only one true gives
    /// (true, true, true), and neither true gives (true, false, true). On every request it then
    /// prepares whichever view is active. A view other than the three named ones gets the login
    /// screen.
    /// </summary>
    private void PrepareUI()
    {
      bool updateLacalNominatif = true;

      if (!Page.IsPostBack)
      {
        bool flottantAActiver = verrouFlottant.NeedsActivation();
        bool nominatifAActiver = verrouNominatif.NeedsActivation();

        if (flottantAActiver && nominatifAActiver)
        {
          updateLacalNominatif = false;
        }

        if (string.IsNullOrEmpty(Verrou.GetSerialNumber()) || (!flottantAActiver && !nominatifAActiver))
        {
          ActualisationBoutonsNavigation(updateLacalNominatif, false, true);
        }
        else if (flottantAActiver || nominatifAActiver)
        {
          ActualisationBoutonsNavigation(updateLacalNominatif, true, !flottantAActiver || !nominatifAActiver);
        }

        // The hmsmeDesactive element is shown only when the named lock needs activation.
        hmsmeDesactive.Visible = nominatifAActiver;

        ComposeTextProduct();
      }

      View v = mvEtapes.GetActiveView();

      // With no active view, nothing is prepared.
      if (v != null)
      {
        if (vActiveLe == v)
        {
          PrepareEcranActivation();
        }
        else if (vActiveNominative == v)
        {
          PrepareEcranDesactivation();
        }
        else if (vActivation == v)
        {
          PrepareEcranProlongation();
        }
        else
        {
          PrepareEcranLogins();
        }
      }
    }

    /// <summary>
    /// Fills one status label per lock: a product prefix, the state text, and extra details only
    /// when that lock is Active.
    /// </summary>
    private void ComposeTextProduct()
    {
      Label lFlottant = FindControl<Label>(StringTable.aqn(503637226));
      Label lNominatif = FindControl<Label>(StringTable.aqn(503637246));
      string prefixeFlottant = Traduction.rs_ProductAcces + StringTable.aqn(503637184);
      string prefixeNominatif = Traduction.rs_ProductAccesNamed + StringTable.aqn(503637184);

      lFlottant.Text = ComposeTextEtat(verrouFlottant, prefixeFlottant);

      if (EnumEtatSerialisation.Active == verrouFlottant.GetSerialisationState())
      {
        lFlottant.Text += ComposeTextFlottant();
      }

      lNominatif.Text = ComposeTextEtat(verrouNominatif, prefixeNominatif);

      if (EnumEtatSerialisation.Active == verrouNominatif.GetSerialisationState())
      {
        lNominatif.Text += ComposeTextNominatif();
      }
    }

    /// <summary>
    /// Details for an Active floating lock: remaining days, the simultaneous-use caption, the
    /// local-mode caption when IsLocalLicense is true, and the current session count from
    /// SessionManager.
    /// </summary>
    private string ComposeTextFlottant()
    {
      string texte = StringTable.aqn(503625778) + verrouFlottant.GetRemainingDays();
      texte = texte + StringTable.aqn(503625778) + Traduction.rs_FlottantsSimultanes;

      if (verrouFlottant.IsLocalLicense())
      {
        texte = texte + StringTable.aqn(503625778) + Traduction.rs_ModeLocatif;
      }

      texte = texte + StringTable.aqn(503622688) + SessionManager.GetSessionCount() + StringTable.aqn(503637210);
      return texte;
    }

    /// <summary>
    /// Joins the named logins with ", ", so ["u1", "u2"] gives "u1, u2". The Length check matters
    /// because Aggregate throws on an empty array, and an empty array shows rs_NoLoginSet instead.
    /// </summary>
    private string ComposeTextNominatif()
    {
      int nombre = verrouNominatif.GetRemainingDays();
      string[] logins = verrouNominatif.Logins;

      return string.Format(StringTable.aqn(503637164), nombre.ToString(), Traduction.rs_NamedAccess,
        logins.Length != 0 ? logins.Aggregate((premier, suivant) => premier + ", " + suivant) : Traduction.rs_NoLoginSet);
    }

    /// <summary>
    /// Adds the state wording for Active, finished evaluation and running evaluation, and nothing
    /// for any other state. Only in the two evaluation states, and only when a licence token is
    /// stored, is the deactivation message with that token added. A VerrouNomme is accepted here as
    /// a Verrou.
    /// </summary>
    private string ComposeTextEtat(Verrou verrou, string texte)
    {
      EnumEtatSerialisation etat = verrou.GetSerialisationState();

      switch (etat)
      {
        case EnumEtatSerialisation.Active:
          texte += Traduction.rs_Active;
          break;

        case EnumEtatSerialisation.EvaluationTermine:
          texte += Traduction.rs_EvaluationTermineMsg;
          break;

        case EnumEtatSerialisation.EvaluationEnCours:
          texte += string.Format(Traduction.rs_EvaluationMsg, Verrou.GetTrialDaysLeft().ToString());
          break;
      }

      if ((EnumEtatSerialisation.EvaluationTermine == etat || EnumEtatSerialisation.EvaluationEnCours == etat)
          && !string.IsNullOrEmpty(verrou.GetLicenseToken()))
      {
        texte = texte + StringTable.aqn(503637183) + string.Format(Traduction.rs_DesactiveMsg, verrou.GetLicenseToken());
      }

      return texte;
    }

    /// <summary>
    /// Runs only while Etape is null. The list is built once, adding an entry holding the lock's
    /// licence key and product label for each lock whose NeedsActivation is true. After that
    /// ShowEvaluationWindow stays true, so later postbacks keep the ViewState list and the user's
    /// selection.
    /// </summary>
    private void PrepareEcranDesactivation()
    {
      Label lbTitre = FindControl<Label>(StringTable.aqn(503637128));

      if (null == Etape)
      {
        lbTitre.Text = Traduction.rs_ProductAccesAndNamed;

        if (!ShowEvaluationWindow)
        {
          DesactivationAutosource = new List<DesactivationAutoSource>();

          if (verrouFlottant.NeedsActivation())
          {
            DesactivationAutosource.Add(new DesactivationAutoSource(verrouFlottant.GetLicenseKey(), Profil.GetLibelleProduit('a')));
          }

          if (verrouNominatif.NeedsActivation())
          {
            DesactivationAutosource.Add(new DesactivationAutoSource(verrouNominatif.GetLicenseKey(), Profil.GetLibelleProduit('n')));
          }

          lbLibellesDesactives.DataSource = DesactivationAutosource;
          lbLibellesDesactives.DataValueField = StringTable.aqn(503636841);
          lbLibellesDesactives.DataTextField = StringTable.aqn(503636848);
          lbLibellesDesactives.DataBind();
        }

        ShowEvaluationWindow = true;
      }
    }

    /// <summary>
    /// Both code validators are set to exactly ten allowed characters. ItemCreated is hooked before
    /// BindKeys so TraitementLogin runs for every row. ShowEvaluationWindow is then set so that
    /// ActionSurEcran, on its first call, resets the rows to one empty key.
    /// </summary>
    private void PrepareEcranActivation()
    {
      Label lbTitre = FindControl<Label>(StringTable.aqn(503636803));
      RegularExpressionValidator regExpValidator = FindControl<RegularExpressionValidator>(StringTable.aqn(503636773));
      RegularExpressionValidator regExpValidator3 = FindControl<RegularExpressionValidator>(StringTable.aqn(503636744));
      regExpValidator3.ValidationExpression = regExpValidator.ValidationExpression
                                               = string.Format(@"([a-zA-Z0-9_-]){{{0}}}$", 10.ToString());


      lvAScinder = FindControl<ListView>("lvAScinder");
      lbAjoutChampSaisie = FindControl<LinkButton>("lbAjoutChampSaisie");

      lvAScinder.ItemCreated += lvAScinder_ItemCreated;

      BindKeys();
      ShowEvaluationWindow = true;

      ActionSurEcran(lvAScinder_ItemDataBound);

      TextBox txtCode = FindControl<TextBox>("txtCode");
      RequiredFieldValidator reqvalCode = FindControl<RequiredFieldValidator>("reqvalCode");
      CustomValidator valiCode = FindControl<CustomValidator>("valiCode");

      lbAjoutChampSaisie.Visible = ucDateLimite.Visible = true;
      // The required and format checks on the code are turned off here. The code box is filled
      // with the stored serial number, and made read-only when that number is not empty, only if
      // at least one lock is Active.
      reqvalCode.Enabled = regExpValidator3.Enabled = false;

      if (EnumEtatSerialisation.Active == verrouFlottant.GetSerialisationState() || EnumEtatSerialisation.Active == verrouNominatif.GetSerialisationState())
      {
        txtCode.Text = Verrou.GetSerialNumber();

        if (!string.IsNullOrEmpty(Verrou.GetSerialNumber()))
        {
          txtCode.ReadOnly = true;
        }
      }

      lbAjoutChampSaisie.Click += lbAjoutChampSaisie_Click;
      valiCode.ServerValidate += valiCode_ServerValidate;

      lbTitre.Text = Traduction.rs_ProductAccesAndNamed;
      // Reloads the product list for the current code on each pass; the list is bound in
      // OnPreRender.
      PrepareLibelleProduit(txtCode.Text);

      TextBox txtModifCleActi = FindControl<TextBox>("txtModifCleActi");

      // The encrypted machine code is filled in only when the box is empty, so a posted value is
      // kept.
      if (string.IsNullOrEmpty(txtModifCleActi.Text))
      {
        txtModifCleActi.Text = VerrouHelperV5.CrypterVerrou(Verrou.GetMachineCode());
      }
    }

    /// <summary>
    /// Shows the login editor. Logins are loaded from the named lock on the first pass: one blank
    /// row when none are stored, otherwise one row per login, with i != 0 as the first argument.
    /// The add link is hidden once the row count equals GetRemainingDays; for example, 3 remaining
    /// and 3 rows hides it.
    /// </summary>
    private void PrepareEcranLogins()
    {
      Label lbTitreConf = FindControl<Label>("lbTitreConf");
      Button btnEnregistrerLogins = FindControl<Button>(StringTable.aqn(503636571));
      Button btnRetourLogins = FindControl<Button>(StringTable.aqn(503636517));
      lbAjoutLogin = FindControl<LinkButton>(StringTable.aqn(503636491));

      lbTitreConf.Text = string.Format(Traduction.rs_TitreConfigAccesNommes, verrouNominatif.GetRemainingDays());

      lvADesactiver = FindControl<ListView>("lvADesactiver");
      lvADesactiver.ItemCreated += lvADesactiver_ItemCreated;

      btnEnregistrerLogins.Click += btnEnregistrerLogins_Click;
      btnRetourLogins.Click += btnRetourEcranConfirmation_Click;

      if (null == Logins)
      {
        var tab = verrouNominatif.Logins;
        if (0 == tab.Length)
        {
          Logins = new List<DynaInput> { new DynaInput() };
        }
        else
        {
          Logins = new List<DynaInput>();

          for (int i = 0; i < tab.Length ; i++)
          {
            Logins.Add(new DynaInput(i != 0, tab[i], false));
          }
        }
      }

      lvADesactiver.DataSource = Logins;
      lvADesactiver.DataBind();

      lbAjoutLogin.Click += lbAjoutChampSaisie_Click2;
      if (verrouNominatif.GetRemainingDays() == Logins.Count)
      {
        lbAjoutLogin.Visible = false;
      }
    }

    /// <summary>
    /// Only while TryingNominativeAccess is false and ShowEvaluationWindow is true are the key rows
    /// reset and rebound with the given ItemDataBound handler. After that first call the flag is
    /// set, so later calls leave Keys alone.
    /// </summary>
    private void ActionSurEcran(EventHandler<System.Web.UI.WebControls.ListViewItemEventArgs> action)
    {
      if (!TryingNominativeAccess && ShowEvaluationWindow)
      {
        InitKeysFields();

        lvAScinder.ItemDataBound += action;
        lvAScinder.DataSource = Keys;
        lvAScinder.DataBind();
      }

      if (!TryingNominativeAccess)
      {
        TryingNominativeAccess = true;
      }
    }

    /// <summary>
    /// Creates the single empty row if Keys is missing, then binds whatever rows are kept in
    /// ViewState.
    /// </summary>
    private void BindKeys()
    {
      if (null == Keys)
      {
        InitKeysFields();
      }

      lvAScinder.DataSource = Keys;
      lvAScinder.DataBind();
    }

    /// <summary>
    /// Sets the renewal-code validator using a format from the string table and the length 11, and
    /// fills the encrypted machine code only when the box is empty.
    /// </summary>
    private void PrepareEcranProlongation()
    {
      RegularExpressionValidator regExpValidator = FindControl<RegularExpressionValidator>(StringTable.aqn(503636720));
      regExpValidator.ValidationExpression = string.Format(StringTable.aqn(503636698), 11.ToString());

      TextBox txtCleMachine = FindControl<TextBox>(StringTable.aqn(503636668));

      if (string.IsNullOrEmpty(txtCleMachine.Text))
      {
        txtCleMachine.Text = VerrouHelperV5.CrypterVerrou(Verrou.GetMachineCode());
      }
    }

    /// <summary>
    /// After a completed operation, makes every list box, text box, button and link button inside
    /// the view read-only so the result stays on screen.
    /// </summary>
    private void DisableControls(View view)
    {
      SearchControls<ListBox>(view).ForEach(o => o.Enabled = false);
      SearchControls<TextBox>(view).ForEach(o => o.Enabled = false);
      SearchControls<Button>(view).ForEach(o => o.Enabled = false);
      SearchControls<LinkButton>(view).ForEach(o => o.Enabled = false);
    }

    /// <summary>
    /// Runs after the postback event handlers, so the data binding here reflects any changes they
    /// made to Keys, Logins or the product list source.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
      base.OnPreRender(e);

      // On veut que le databind soit fait en dernier à chaque rendu,
      // sinon divers invalidations de l'interface peuvent apparaitre,
      // pour cela le data-binding passe par ici tout le temps
      lbLibellesProduits.DataBind();

      if (ActualiseUI)
      {
        lvAScinder.DataBind();
      }

      if (ActualiseUIBis)
      {
        lvADesactiver.DataBind();
      }

      if (LeftFinished != null)
      {
        // Registers the focus script for the last key row bound during this request.
        LeftFinished();
      }

      // When the deactivation list has entries but none is selected (SelectedIndex -1), the first
      // one is selected so DesactivationCle always has an index to work on.
      if (0 < lbLibellesDesactives.Items.Count && 0 > lbLibellesDesactives.SelectedIndex)
      {
        lbLibellesDesactives.SelectedIndex = 0;
      }

      // Applies the add-link visibility chosen by the last add or delete handler.
      if (RetourBoutonLbQuitterMessageExpiration != null)
      {
        lbAjoutChampSaisie.Visible = RetourBoutonLbQuitterMessageExpiration.Value;
      }
    }

    /// <summary>
    /// Saves each row's LabelResultat, which holds the text captured by textChange_InputLogin, as
    /// the named lock's logins. It then locks every row, hides save and add, shows the return
    /// button and asks OnPreRender to rebind.
    /// </summary>
    private void btnEnregistrerLogins_Click(object sender, EventArgs e)
    {
      string[] logins = Logins.Select(o => o.LabelResultat).ToArray();
      Button btnEnregistrer = (Button)sender;
      Button btnRetourLogins = FindControl<Button>(StringTable.aqn(503636517));

      verrouNominatif.Logins = logins;
      verrouNominatif.SaveState();

      Logins.ForEach(o => o.CanDelete = false);

      btnEnregistrer.Visible = lbAjoutLogin.Visible = false;
      btnRetourLogins.Visible = ActualiseUIBis = true;
    }

    /// <summary>
    /// Copies the typed key into the Keys row found through the hidden index field.
    /// </summary>
    private void textChange_KeyInput(object sender, System.EventArgs e)
    {
      TextBox tb = (TextBox)sender;
      int indexItem = GetIndexItem(tb);
      Keys[indexItem].Cle = tb.Text;
    }

    /// <summary>
    /// The row index comes from the delete button's CommandArgument, which
    /// lvADesactiver_ItemCreated set to DataItemIndex.
    /// </summary>
    private void textChange_InputLogin(object sender, System.EventArgs e)
    {
      TextBox tb = (TextBox)sender;
      var lb = tb.Parent.FindControl(StringTable.aqn(503636339)) as LinkButton;

      int indexItem = int.Parse(lb.CommandArgument);
      Logins[indexItem].LabelResultat = tb.Text;
    }

    /// <summary>
    /// Removes the row, requests a rebind and makes the add link visible again, both now and
    /// through the ViewState flag read in OnPreRender.
    /// </summary>
    private void LbSuppressionCle_Click(object sender, System.EventArgs e)
    {
      int index = GetIndexItem((LinkButton)sender);
      Keys.RemoveAt(index);
      ActualiseUI = true;
      RetourBoutonLbQuitterMessageExpiration = true;
      lbAjoutChampSaisie.Visible = true;
    }

    private void LbSuppressionLogin_Click(object sender, System.EventArgs e)
    {
      LinkButton lb = sender as LinkButton;
      int index = int.Parse(lb.CommandArgument);
      Logins.RemoveAt(index);
      ActualiseUIBis = true;
      lbAjoutLogin.Visible = true;
    }

    /// <summary>
    /// Adds a deletable empty row and hides the add link until a row is deleted, so starting from
    /// [row0] this gives [row0, row1].
    /// </summary>
    private void lbAjoutChampSaisie_Click(object sender, System.EventArgs e)
    {
      Keys.Add(new CleEtat { CanDelete = true });
      ActualiseUI = true;
      RetourBoutonLbQuitterMessageExpiration = false;
      lbAjoutChampSaisie.Visible = false;
    }

    /// <summary>
    /// Adds a deletable login row and hides the add link when the count reaches GetRemainingDays.
    /// </summary>
    private void lbAjoutChampSaisie_Click2(object sender, System.EventArgs e)
    {
      Logins.Add(new DynaInput { CanDelete = true });
      ActualiseUIBis = true;

      if (verrouNominatif.GetRemainingDays() == Logins.Count)
      {
        lbAjoutLogin.Visible = false;
      }
    }

    /// <summary>
    /// Only when more than one product is selected, counts for each product label how many selected
    /// entries' text contains its formatted form. The check fails when any label is counted exactly
    /// twice; for example, two selected entries carrying the same label gives 2 and is rejected.
    /// Zero or one selection always passes.
    /// </summary>
    private void valiCode_ServerValidate(object source, ServerValidateEventArgs args)
    {
      var divisors = new Dictionary<string, int>();
      
      var selected = lbLibellesProduits.GetSelectedIndices();
      if (selected.Length > 1)
      {
        var values = Profil.LibellesProduits;
        foreach (int i in selected)
        {
          foreach (string p in values)
          {
            string lab = string.Format(StringTable.aqn(503638071), p);
            if (lbLibellesProduits.Items[i].Text.Contains(lab))
            {
              if (divisors.ContainsKey(lab))
              {
                divisors[lab]++;
              }
              else
              {
                divisors.Add(lab, 1);
              }
            }
          }
        }
      }

      args.IsValid = !divisors.Values.ToList().Exists(o => 2 == o);
    }

    /// <summary>
    /// Opens the login configuration view and builds it immediately, since PrepareUI already ran
    /// for the previous view.
    /// </summary>
    private void btnValider7_Click(object sender, EventArgs e)
    {
      mvEtapes.SetActiveView(vDesactivation);
      hmsmeSouhaite[0].Visible = false;
      PrepareEcranLogins();
    }
    
    /// <summary>
    /// The step stays null unless neither lock needs activation, in which case it becomes Acces.
    /// Deactivation screen preparation and DesactivationCle both return early when the step is not
    /// null.
    /// </summary>
    private void btnAccepteFlottant_Click(object sender, EventArgs e)
    {
      EtapeUI? dtape = default(EtapeUI?);
      if (!verrouFlottant.NeedsActivation() && !verrouNominatif.NeedsActivation())
      {
        dtape = EtapeUI.Acces;
      }

      Etapise(vActiveNominative, dtape);
      PrepareEcranDesactivation();
    }
    
    private void btnAccepteNominatif_Click(object sender, System.EventArgs e)
    {
      Etapise(vActivation, null);
      PrepareEcranProlongation();
    }
    
    private void btnAccedeSuite_Click(object sender, System.EventArgs e)
    {
      Etapise(vActiveLe, null);
      PrepareEcranActivation();
    }

    private void lbRetour_Click(object sender, EventArgs e)
    {
      // Passing false for endResponse avoids Response.End, so the rest of the page lifecycle still
      // runs before the redirect is sent.
      Page.Response.Redirect(PRODUIT_CENTER, false);
    }
    
    private void btnRetourEcranConfirmation_Click(object sender, EventArgs e)
    {
      Page.Response.Redirect(PRODUIT_CENTER, false);
    }
    
    /// <summary>
    /// Applies the renewal code typed by the user. A refused code only shows an error. On success
    /// it shows the return link with its caption and makes the renewal view read-only.
    /// </summary>
    private void btnValider_Click(object sender, EventArgs e)
    {
      TextBox tb = FindControl<TextBox>("txtCodeProrogation");
      Label lConsolidation = FindControl<Label>("lConsolidation");
      LinkButton lbQuitterMessageExpiration1 = FindControl<LinkButton>("lbQuitterMessageExpiration");

      if (!Verrou.ApplyRenewalCode(tb.Text))
      {
        lConsolidation.Text = Traduction.rs_CodeActivationInvalide;
        return;
      }

      var label = FindControl<Label>("lbQuitterMessageExpiration1");
      lConsolidation.Text = Traduction.rs_ProlongationReussie;
      lbQuitterMessageExpiration1.Visible = true;
      label.Text = Traduction.rs_Retour;
      DisableControls(vActivation);
    }
    
    /// <summary>
    /// Reloads the profile list for the code currently typed.
    /// </summary>
    private void lbRetourConfirmation_Click(object sender, EventArgs e)
    {
      TextBox txtCode = FindControl<TextBox>("txtCode");
      PrepareLibelleProduit(txtCode.Text);
    }
    
    /// <summary>
    /// Online activation for the products selected in lbLibellesProduits, run only when every
    /// validator, valiCode included, has passed and the step is null. Entries with no matching
    /// letter are skipped, and a product whose lock NeedsActivation cancels the whole run.
    /// </summary>
    private void btnValider6_Click(object sender, EventArgs e)
    {
      if (!Page.IsValid)
      {
        return;
      }

      string msg = string.Empty;
      Dictionary<char, string> keysDecryptees = new Dictionary<char, string>();
      bool canceled = false;
      EnumProduitCenter typeProduit;
      EtapeUI etape;

      if (null == Etape)
      {
        typeProduit = EnumProduitCenter.AccesNomme;
        etape = EtapeUI.AccesSuite;
      }
      else
      {
        return;
      }

      TextBox txtCode = FindControl<TextBox>("txtCode");
      Label l = FindControl<Label>("lConsolidation");
      TextBox txtModifCleActi = FindControl<TextBox>("txtModifCleActi");

      foreach (int i in lbLibellesProduits.GetSelectedIndices())
      {
        bool testConnection = true;
        char? charProduit = Profil.GetLetterProductFromTest(o => o.Value == lbLibellesProduits.Items[i].Value);

        if (null == charProduit)
        {
          continue;
        }

        if ((('a' == charProduit) && verrouFlottant.NeedsActivation()) || ('n' == charProduit && verrouNominatif.NeedsActivation()))
        {
          msg = string.Format(Traduction.rs_ProductAlreadyActive, Profil.GetLibelleProduit((char)charProduit));
          msg = string.Format("{0} <br/><br/> {1}", msg, Traduction.rs_NoRegisterDone);
          canceled = true;
          break;
        }
        else
        {
          try
          {
            msg = Verrou.ActivateProfileId(lbLibellesProduits.Items[i].Value, txtModifCleActi.Text);
          }
          catch (Exception ex)
          {
            testConnection = false;
            msg = ErreurCallWebService(ex);
          }

          // A reply counts only when the call did not throw and begins with "a-". The stored key
          // drops the reply's first four characters. Any failure cancels the run, so nothing is
          // saved unless every selected product succeeded.
          if (testConnection && msg.StartsWith("a-"))
          {
            keysDecryptees.Add((char)charProduit, msg.Substring(4) /* On vire le préfixe important uniquement en interne */);
          }
          else
          {
            msg = string.Format("{0} <br/><br/> {1}", msg, Traduction.rs_NoRegisterDone);
            canceled = true;
            break;
          }
        }
      }
      if (canceled)
      {
        l.Text = msg;
      }
      else
      {
        ActivationOK(txtCode.Text, keysDecryptees, l, typeProduit, etape);
      }
    }
    
    /// <summary>
    /// Manual activation from the typed keys. Each key is checked against the typed code for letter
    /// 'a' and then 'n'. On failure every row except the first becomes deletable so wrong keys can
    /// be removed. On success all rows are locked and ActivationOK saves the keys.
    /// </summary>
    private void btnValider3_Click(object sender, System.EventArgs e)
    {
      TextBox txtCode = FindControl<TextBox>("txtCode");
      Label lConsolidation = FindControl<Label>("lConsolidation");
      string msg = Traduction.rs_CleActivationInvalide;
      Dictionary<char, string> decryptedKeys = new Dictionary<char, string>();
      EnumProduitCenter typeProduit;
      EtapeUI etape;

      if (null == Etape)
      {
        typeProduit = EnumProduitCenter.AccesNomme;
        etape = EtapeUI.AccesSuite;
      }
      else
      {
        return;
      }

      bool result = true;
      TestUpdateStatus(
        new Func<string, bool>[] { o => Verrou.IsValidKey(o, txtCode.Text, 'a'), o => Verrou.IsValidKey(o, txtCode.Text, 'n') },
        decryptedKeys, true, Traduction.rs_ProductAlreadyActive, ref result, ref msg);

      if (!result)
      {
        lConsolidation.Text = string.Format("{0} <br/><br/> {1}", msg, Traduction.rs_NoRegisterDone);
        Keys.ForEach(o =>
        {
          o.CanDelete = true;
        });

        Keys[0].CanDelete = false;
      }
      else
      {
        Keys.ForEach(o =>
        {
          o.CanDelete = false;
        });

        ActivationOK(txtCode.Text, decryptedKeys, lConsolidation, typeProduit, etape);
      }
    }
    
    private void btnValider4_Click(object sender, EventArgs e)
    {
      DesactivationCle(true);
    }
    
    private void btnValider5_Click(object sender, EventArgs e)
    {
      DesactivationCle(false);
    }
    
    /// <summary>
    /// ItemCreated fires both when rows are bound and when they are rebuilt from ViewState on
    /// postback, so each row's handlers are reattached on every request.
    /// </summary>
    private void lvAScinder_ItemCreated(object sender, System.Web.UI.WebControls.ListViewItemEventArgs e)
    {
      TraitementLogin(e.Item, "txtKey", "rev33", 20);
    }
    
    /// <summary>
    /// Wires each login row's text box and delete button and numbers its caption from 1, so
    /// DataItemIndex 0 is shown as 1.
    /// </summary>
    private void lvADesactiver_ItemCreated(object sender, System.Web.UI.WebControls.ListViewItemEventArgs e)
    {
      Label lLogin = e.Item.FindControl(StringTable.aqn(503636321)) as Label;
      LinkButton btnSupprimer = e.Item.FindControl(StringTable.aqn(503636339)) as LinkButton;
      TextBox txtLogin = e.Item.FindControl(StringTable.aqn(503636304)) as TextBox;

      txtLogin.TextChanged += textChange_InputLogin;
      btnSupprimer.CommandArgument = e.Item.DataItemIndex.ToString();
      btnSupprimer.Click += LbSuppressionLogin_Click;
      lLogin.Text = string.Format(StringTable.aqn(503636260), Traduction.rs_Login, e.Item.DataItemIndex + 1);
    }
    
    /// <summary>
    /// Only stores a closure, which OnPreRender runs. The script focuses the row's panel when its
    /// radio button is checked, otherwise the comparison validator's element. A new GUID key per
    /// call keeps each registration distinct.
    /// </summary>
    private void lvAScinder_ItemDataBound(object sender, System.Web.UI.WebControls.ListViewItemEventArgs e)
    {
      LeftFinished = () =>
      {
        var panel = e.Item.FindControl("pnlViewCleEtat") as Panel;
        var rbCleCrypte = e.Item.FindControl("rbCleCrypte") as RadioButton;
        var compareDecrypted = e.Item.FindControl("cmValidCrypte") as CompareValidator;

        Control controleDest = rbCleCrypte.Checked ? panel : (Control)compareDecrypted;
        ScriptManager.RegisterStartupScript(System.Web.HttpContext.Current.Handler as Page, typeof(SerialisationControl), System.Guid.NewGuid().ToString(), string.Format("aspSetFocus('{0}');", controleDest.ClientID), true);
      };
    }
  }
}
