/*
 * Holds the license state of one product: a key and a token read from encrypted isolated storage,
 * plus a trial start date and a default serial number shared by all instances. It also builds a
 * machine code from the volume serial number, or from a physical disk serial when that call fails.
 * CheckLicense loads the key, the token and subclass data under a lock. For keys whose decrypted
 * character 13 is 'l', it then asks the remote profile service for remaining days, or counts the
 * days since the last successful check it recorded. State, day and validation queries read the
 * fields set there, and static helpers wrap the profile service calls.
 */
namespace Center.Classes.Serialisation.Classe
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Management;
    using System.Security;
    using System.Text;
    using System.Web;
    using System.Xml.Linq;
    using Center.Classes.Serialisation.MyEnum;
    using Center.SerialisationService;
    using MyGlobal.FW.Cryptage;
    using MyGlobal.FW.Extension;

    /// <summary>
    /// Classe représentant un verrou
    /// </summary>
    public class Verrou
    {
        /// <summary>
        /// Enum name of the product. It fills the storage key templates and selects the product
        /// letter.
        /// </summary>
        private readonly string _produit;

        /// <summary>
        /// Single lock shared by all instances. It serialises every access to Persistance made
        /// through LireFichier, SauverFichier and the loading block of CheckLicense.
        /// </summary>
        private static readonly object LockLocalData;
        private static readonly SerialisationCenter Persistance;

        /// <summary>
        /// Cached trial start. Null means it has not been read or set yet.
        /// </summary>
        private static DateTime? _dateActivation;

        /// <summary>
        /// Cached default serial number. Null means storage is consulted again on the next get.
        /// </summary>
        private static string _numSerieDefaut;
        /// <summary>
        /// Cached machine code. Empty means it has not been computed yet.
        /// </summary>
        private static string _numSerie = string.Empty;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cleLicence;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _licence;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _nbJourValidite;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _nbJourUtilisation;

        /// <summary>
        /// Set when the remote check returns no number, and cleared when it returns one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isTempExpiredMoreThanSevenDays;

        #region Constructors

        static Verrou()
        {
            LockLocalData = new object();
            _dateActivation = new DateTime?();
           
            // One storage instance at the TypeInformation.Localisation location, used by every
            // Verrou.
            Persistance = new SerialisationCenter(TypeInformation.Localisation);
        }

        public Verrou(EnumProduitCenter produit)
        {
            _produit = produit.ToString();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Storage is read only while the cache is empty. A missing stored date leaves the cache
        /// null, so the next call reads storage again. Stored text that does not match
        /// Cle.FormatDateUtilisation throws FormatException.
        /// </summary>
        internal static DateTime? GetTrialStart()
        {
            if (!_dateActivation.HasValue)
            {
                var date = LireFichier(Cle.DateActivation);
                if (!string.IsNullOrEmpty(date))
                    _dateActivation = DateTime.ParseExact(date, Cle.FormatDateUtilisation, CultureInfo.InvariantCulture);
            }
            return _dateActivation;
        }

        /// <summary>
        /// Passing null clears the cache but leaves the stored date, so the next GetTrialStart
        /// reloads it.
        /// </summary>
        internal static void SetTrialStart(DateTime? value)
        {
            _dateActivation = value;

            if (value.HasValue)
                SauverFichier(Cle.DateActivation, value.Value.ToString(Cle.FormatDateUtilisation, CultureInfo.InvariantCulture));
        }

        internal static string GetSerialNumber()
        {
            return _numSerieDefaut ?? (_numSerieDefaut = LireFichier(Cle.NumSerieDefaut));
        }

        internal static void SetSerialNumber(string value)
        {
            _numSerieDefaut = value;
            SauverFichier(Cle.NumSerieDefaut, value);
        }

        internal int GetRemainingDays()
        {
            // Returns -1 when no key is loaded. Otherwise ExtractJour reads the count from the
            // key, and it also returns -1 when those characters are not hex.
            var result = string.IsNullOrEmpty(GetLicenseKey()) ? -1 : ExtractJour();
            return result;
        }

        internal string GetLicenseKey()
        {
            return _cleLicence;
        }

        internal void SetLicenseKey(string value)
        {
            _cleLicence = value;
        }

        internal string GetLicenseToken()
        {
            return _licence;
        }

        internal void SetLicenseToken(string value)
        {
            _licence = value;
        }

        internal bool NeedsActivation()
        {
            // True only when a key is loaded but no token was stored for it.
            return string.IsNullOrEmpty(GetLicenseToken()) && !string.IsNullOrEmpty(GetLicenseKey());
        }

        internal bool ValidateLocalKey()
        {
            var letter = GetLetterProduct();
            var result = letter.HasValue && IsValidKey(GetSerialNumber(), GetLicenseKey(), letter.Value);
            return result;
        }

        internal bool IsLocalLicense()
        {
            var result = !string.IsNullOrEmpty(GetLicenseKey());
            if (result)
            {
                var decripted = VerrouHelperV5.DecrypterVerrou(GetLicenseKey());
                // The decrypted key must have at least 14 characters, or this indexing throws.
                return decripted[13] == 'l';
            }
            return false;
        }

        internal int GetRemoteDays()
        {
            return _nbJourValidite;
        }

        private void SetRemoteDays(int value)
        {
            _nbJourValidite = value;
        }

        internal int GetOfflineDays()
        {
            return _nbJourUtilisation;
        }

        private void SetOfflineDays(int value)
        {
            _nbJourUtilisation = value;
        }

        internal bool IsOffline()
        {
            return _isTempExpiredMoreThanSevenDays;
        }

        private void SetOffline(bool value)
        {
            _isTempExpiredMoreThanSevenDays = value;
        }

        internal bool HasExceededOfflineLimit()
        {
            // CheckLicense sets 10 when the service gives no number and no matching trace exists,
            // so that case immediately reaches the limit.
            var result = GetOfflineDays() >= 10;
            return result;
        }

        internal bool HasNoRemoteDaysLeft()
        {
            return GetRemoteDays() <= 0;
        }

        internal EnumEtatSerialisation GetSerialisationState()
        {
            // The order of checks matters. Without a trial start the result is NonDefini even if a
            // key exists, and a key awaiting activation reports Active before expiry is tested. A
            // trial that started 30 days ago ends today, because the comparison is >=.
            if (!GetTrialStart().HasValue)
                return EnumEtatSerialisation.NonDefini;
            else
            {
                var endDate = GetTrialStart().Value.AddDays(30);

                if (NeedsActivation())
                    return EnumEtatSerialisation.Active;

                if (DateTime.Today.Date >= endDate)
                    return EnumEtatSerialisation.EvaluationTermine;

                return EnumEtatSerialisation.EvaluationEnCours;
            }
        }

        #endregion Properties

        #region methods

        internal void SaveState()
        {
            // For local keys, NamedConnection.CurrentConnection is appended to the stored key.
            // IsLocalLicense decrypts the key, so a key must be loaded first.
            var item1 = new KeyValuePair<string, string>(string.Format(TypeInformation.NumSerie, _produit), GetLicenseKey() + (IsLocalLicense() ? NamedConnection.CurrentConnection : string.Empty));
            var item2 = new KeyValuePair<string, string>(string.Format(TypeInformation.Licence, _produit), GetLicenseToken());

            List<KeyValuePair<string, string>> liste = new List<KeyValuePair<string, string>> { item1, item2 };
            // Subclasses append their entries before the write, so everything is saved in one
            // call.
            SauverDonneesEnfants(liste);
            SauverFichier(liste);
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        internal void CheckLicense()
        {
            lock (LockLocalData)
            {
                SetLicenseKey(Persistance.LireValeur(string.Format(TypeInformation.NumSerie, _produit)));
                // A 22-character stored key is cut to its first 20 characters, the length
                // IsValidKey requires.
                if (GetLicenseKey().Length == 22)
                    SetLicenseKey(GetLicenseKey().Substring(0, 20));

                SetLicenseToken(Persistance.LireValeur(string.Format(TypeInformation.Licence, _produit)));

                // Subclasses parse their own values out of the whole configuration text.
                ChargerDonneesEnfants(Persistance.LireConfig());
            }

            if (IsLocalLicense())
            {
                string val;
                try
                {
                    var service = new ProfilPortTypeClient();
                    val = service.CheckLocation(GetLicenseKey(), CenterConstants.CodeActivationDefaut);
                }
                catch (Exception)
                {
                    // Any failure becomes an empty string, which fails TryParse and takes the
                    // offline branch.
                    val = string.Empty;
                }

                // TryParse overwrites this 15, setting 0 on failure, so it never reaches
                // SetRemoteDays.
                int result = 15;
                if (int.TryParse(val, out result))
                {
                    SetRemoteDays(result);
                    SetOffline(false);
                    // The offline count is reset only while remote days remain. Zero or negative
                    // days keep the previous count.
                    if (GetRemoteDays() > 0)
                        SetOfflineDays(0);
                    var local = new SerialisationCenter(TypeInformation.LocalServeur);
                    // Today's date and the machine code are stored, separated by '|'. A later
                    // offline check counts days only when it runs on the same machine.
                    var traceDate = DateTime.Today.ToString(CultureInfo.InvariantCulture) + "|" + GetMachineCode();
                    var item1 = new KeyValuePair<string, string>(string.Format(TypeInformation.DateVerif, _produit), traceDate);
                    List<KeyValuePair<string, string>> liste = new List<KeyValuePair<string, string>> { item1 };
                    local.Enregistrer(liste);
                }
                else
                {
                    SetOffline(true);
                    // Starts at the limit of 10 until a matching trace gives the real gap. With no
                    // trace, or a trace from another machine, HasExceededOfflineLimit stays true.
                    SetOfflineDays(10);
                    var local = new SerialisationCenter(TypeInformation.LocalServeur);
                    var dateTest = local.LireValeur(string.Format(TypeInformation.DateVerif, _produit));
                    if (!string.IsNullOrEmpty(dateTest))
                    {
                        string[] tab = dateTest.Split('|');
                        if (tab[1] == GetMachineCode())
                        {
                            DateTime date = Convert.ToDateTime(tab[0], CultureInfo.InvariantCulture);
                            TimeSpan ts = DateTime.Today - date;
                            // Example: a trace 4 days old gives 4 offline days, under the limit. A
                            // trace 12 days old gives 12, which exceeds it.
                            SetOfflineDays(ts.Days);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hook, empty in the base class. SaveState calls it so subclasses can add pairs to the
        /// list before it is written.
        /// </summary>
        protected virtual void SauverDonneesEnfants(List<KeyValuePair<string, string>> liste)
        {
        }

        /// <summary>
        /// Hook, empty in the base class. CheckLicense passes it the full stored configuration
        /// text.
        /// </summary>
        protected virtual void ChargerDonneesEnfants(string content)
        {
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        private char? GetLetterProduct()
        {
            if (string.IsNullOrEmpty(_produit))
                return null;

                // Parses the stored enum name. Products other than these two cases give null, so
                // ValidateLocalKey fails for them.
                switch ((EnumProduitCenter)Enum.Parse(typeof(EnumProduitCenter), _produit))
                {
                    case EnumProduitCenter.AccesFlottant:
                        return 'a';
                    case EnumProduitCenter.AccesNomme:
                        return 'n';
                }
                return null;
        }

        private int ExtractJour()
        {
            int result = -1;
            if (!string.IsNullOrEmpty(GetLicenseKey()))
            {
                var decripted = VerrouHelperV5.DecrypterVerrou(GetLicenseKey());
                // Decrypted characters 15 and 16 are read as one hex number; for example "1e"
                // gives 30. A non-hex character, such as the 'm' that IsValidKey accepts at index
                // 15, makes Convert throw; this is logged and -1 is returned.
                var clef = string.Concat(decripted[15], decripted[16]);
                var jourCommercial = -1;
                try
                {
                    jourCommercial = Convert.ToInt32(clef, 16);
                }
                catch
                {
                    ActivityLog.Write("La clef de serialisation [" + clef + "] ne peut pas avoir la valeur par défaut.", string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty);
                }
                result = jourCommercial;
            }
            if (-1 == result)
            {
                ActivityLog.Write("Vous n'avez pas de configuration de verrou tous les logiciels MyTalent seront desactivés.", string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty);
            }
            return result;
        }

        internal static int GetTrialDaysLeft()
        {
            // Requires a trial start, because Value throws InvalidOperationException when none is
            // set. Example: a start 10 days ago gives 20; after 30 days the result goes negative.
            TimeSpan ts = DateTime.Now.Date - GetTrialStart().Value;
            var result = 30 - ts.Days;
            return result;
        }

        internal static string ActivateProfileId(string licence, string produit)
        {
            // Each service helper creates its own ProfilPortTypeClient and returns the service's
            // raw string.
            var service = new ProfilPortTypeClient();
            var result = service.ActiverIdProfil(licence, produit, Environment.MachineName, string.Empty, CenterConstants.CodeActivationDefaut);
            return result;
        }

        public static string ActiverProfil(string licence, string produit, string flottant, string codeTempo)
        {
            var service = new ProfilPortTypeClient();
            string result = service.ActiverProfil(licence, MyGlobal.MyEditeur.Editeur.LettreSerialisation, produit, 'e'.ToString(), 's'.ToString(), flottant, codeTempo, Environment.MachineName, string.Empty, CenterConstants.CodeActivationDefaut);
            return result;
        }

        internal static string DeactivateProfile(string numCptVal)
        {
            var service = new ProfilPortTypeClient();
            string result = service.DesactiverProfil(numCptVal, CenterConstants.CodeActivationDefaut);
            return result;
        }

        internal static string ListProfiles(string ids)
        {
            var service = new ProfilPortTypeClient();
            string result = service.ListeProfil(ids, CenterConstants.CodeActivationDefaut);
            return result;
        }

        internal static bool ApplyRenewalCode(string verrouJour)
        {
            // The decrypted code must be at least 10 characters long. Those first 10 characters,
            // decrypted again, must equal the machine code. The rest is a day count, and a code
            // with nothing after those 10 characters grants 30 days.
            var verrou = VerrouHelperV5.DecrypterVerrou(verrouJour);
            var jourCommercial = 0;

            if (10 > verrou.Length)
                return false;

            if (VerrouHelperV5.DecrypterVerrou(verrou.Substring(0, 10)) != GetMachineCode())
                return false;


            if (10 == verrou.Length)
                jourCommercial = 30;
            else
                int.TryParse(verrou.Substring(10), out jourCommercial);

            if (0 < jourCommercial)
            {
                // The start is placed 30 minus the granted days in the past, so GetTrialDaysLeft
                // reports the granted count. Example: 15 days moves the start 15 days back,
                // leaving 15.
                SetTrialStart(DateTime.Now.AddDays(-30 + jourCommercial));
                return true;
            }
            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="numSerieDefaut"></param>
        /// <param name="numSerie"></param>
        /// <param name="produit"></param>
        /// <returns></returns>
        internal static bool IsValidKey(string numSerieDefaut, string numSerie, char produit)
        {
            // The checks run in this order: even positions 0-8 of the default serial against
            // decrypted 0-4, publisher letters at 5-6, even positions 0-8 of the machine code
            // against 7-11, product letter at 12, one of 'l', 's' or 'a' at 14, and hex at 16 with
            // 'm' also allowed at 15.
            if (10 != numSerieDefaut.Length)
                return false;

            if (20 != numSerie.Length)
                return false;

            var decriptedVal = VerrouHelperV5.DecrypterVerrou(numSerie);

            for (int i = 0; i < 5; ++i)
                if (numSerieDefaut[2 * i] != decriptedVal[i])
                    return false;

            if (MyGlobal.MyEditeur.Editeur.LettreSerialisation != decriptedVal.Substring(5, 2))
                return false;

            var numCarte = GetMachineCode();
            for (int i = 0; i < 5; ++i)
                if (numCarte[2 * i] != decriptedVal[i + 7])
                    return false;

            if (decriptedVal[12] != produit)
                return false;

            if (!decriptedVal[14].IsIn('l', 's', 'a'))
                return false;

            var hexacaracteres = new[] { 'a', 'b', 'c', 'd', 'e', 'f', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            if (!hexacaracteres.Contains(decriptedVal[16]))
                return false;

            if (!hexacaracteres.Concat(new[] { 'm' }).Contains(decriptedVal[15]))
                return false;

            return true;
        }

        internal static string GetMachineCode()
        {
            // The machine code is computed once and cached in a static field, so every instance
            // shares it.
            if (!string.IsNullOrEmpty(_numSerie))
                return _numSerie;

            string numSerie;
            string result;

            numSerie = string.Empty;

            // build the stringbuilder buffers
            var volNameBuffer = new StringBuilder(256);
            var volSysFlagBuffer = new StringBuilder(256);

            // use the GetVolumeInformation win32 API
            string rootPath = HttpRuntime.BinDirectory;
            // Keeps the bin directory path up to and including the first character of its first
            // "bin". With no "bin" the path becomes empty.
            rootPath = rootPath.Substring(0, rootPath.IndexOf(@"bin") + 1);
            bool ret = MyGlobal.FW.NativeMethods.GetVolumeInformation(rootPath, volNameBuffer, volNameBuffer.Capacity - 1, out uint serialNumber, out uint maxCompLeng, out MyGlobal.FW.MyEnum.FileSystemFeature volSysAttr, volSysFlagBuffer, volSysFlagBuffer.Capacity - 1);

            const string MSFT_PhysicalDisk = "MSFT_PhysicalDisk";

            if (ret)
            {
                ActivityLog.Write("Validation sur XP et Seven", string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty);

                // On success the volume serial number is used in decimal form.
                numSerie = serialNumber.ToString();

            }
            else
            {
                ActivityLog.Write("Validation sur Seven Server ou Multi-Boot", string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty);

                const string query = "select * from " + MSFT_PhysicalDisk;

                const string value = @"'\\?\ide#disk";

                var listIdDisque = new Dictionary<int, string>();

                var mgmntObjSearcher = new ManagementObjectSearcher(query);
                ManagementObjectCollection physicalDisks = mgmntObjSearcher.Get();

                if (physicalDisks.Count == 0)
                    throw new SecurityException("Aucun raid  ou zone SSD");

                var serial = string.Empty;
                foreach (ManagementObject each in physicalDisks)
                {
                    object id = each["DeviceID"];
                    // Only disks whose DeviceID contains the prefix are kept. A missing
                    // SerialNumber falls back to the DeviceID text.
                    if (id == null || !id.ToString().Contains(value))
                        continue;
                    if (each["SerialNumber"] == null)
                    {
                        ActivityLog.Write(id + "Le premier identifiant de série à null", string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty);
                        serial = id.ToString();
                    }
                    else
                        serial = each["SerialNumber"].ToString().Trim();
                    // The number after the prefix is the dictionary key. A non-numeric tail throws
                    // FormatException, and a repeated number makes Add throw ArgumentException.
                    listIdDisque.Add(int.Parse(id.ToString().Substring(id.ToString().IndexOf(value) + value.Length)), serial);
                }

                if (listIdDisque.Count == 0)
                    throw new Exception("Aucun raid  ou zone SSD");

                // Takes the disk numbered 0, not the first one enumerated. KeyNotFoundException is
                // thrown when no disk has number 0.
                numSerie = listIdDisque[0]; //plus fiable que de prendre le premier de la liste
            }

            var numSerieCorrige = VerifChaine(numSerie);

            // The result is normalised to exactly 9 characters. Example: "12345" becomes
            // "12345aaaa", and "ABCDEFGHIJK" becomes "abcdefghi" after lowercasing.
            if (9 > numSerieCorrige.Length)
                result = numSerieCorrige + new string('a', 9 - numSerieCorrige.Length);
            else if (9 < numSerieCorrige.Length)
                result = numSerieCorrige.Remove(9);
            else
                result = numSerieCorrige;

            _numSerie = result.ToLower();
        
            return _numSerie;
        }

        private static string VerifChaine(string chaine)
        {
            string chComparaison;

            chComparaison = MyGlobal.FW.Helper.RegexHelper.ValidateNumSerie(chaine);

            return chComparaison;
        }

        private static string LireFichier(string isolatedStorageKey)
        {
            lock (LockLocalData)
            {
                return Persistance.LireValeur(isolatedStorageKey);
            }
        }

        private static void SauverFichier(List<KeyValuePair<string, string>> liste)
        {
            lock (LockLocalData)
            {
                Persistance.Enregistrer(liste);
            }
        }

        private static void SauverFichier(string key, string value)
        {
            // Wraps one pair in a list so it goes through the locked write.
            var liste = new List<KeyValuePair<string, string>>();
            liste.Add(new KeyValuePair<string, string>(key, value));
            SauverFichier(liste);
        }

        #endregion methods
    }
}
