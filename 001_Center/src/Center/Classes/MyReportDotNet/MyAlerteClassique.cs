using MyTableur.FW;
using System;
using MyTableur.FW.Interface;
using MyTableur.FW.MyEnum;
using mrConstante;
using mrFormatCellule;

namespace Center.Classes.MyReportDotNet
{
    /// <summary>
    /// REPRESENTATION UNIVERSELLE D'UNE ALERTE DE TYPE CLASSIQUE
    ///  Toute implémentation doit implémenter la classe <see cref="IAlerteClassique"/>
    /// Cette interface est une implémentation de la classe <see cref="IAlerteClassique" />
    /// </summary>
    /// <exclude />
    public class MyAlerteClassique : IAlerteClassique
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="T:Center.Classes.MyReportDotNet.MyAlerteClassique" />
        /// </summary>
        /// <param name="alerte">Class <see cref="TmrAlerte" />.</param>
        public MyAlerteClassique(TmrAlerte alerte)
        {
            // The alert is wrapped, not copied; every value is read at access time.
            this.alerte = alerte;
        }

        /// <summary>
        /// Obtient la valeur de 1er borne de l'alerte.
        /// </summary>
        /// <value>La valeur sous forme de string.</value>
        public string Valeur1
        {
            get
            {
                // The bound is returned as raw text; nothing here parses or checks it.
                return this.alerte.Valeur1;
            }
        }

        /// <summary>
        /// Obtient la valeur de 2imè borne de l'alerte.
        /// </summary>
        /// <value>La valeur sous forme de string.</value>
        public string Valeur2
        {
            get
            {
                return this.alerte.Valeur2;
            }
        }

        /// <summary>
        /// Obtient l'opérateur tableur de l'interface IAlerte
        /// </summary>
        /// <value>L'opérateur tableur de l'alerte.</value>
        public EnumOperateurTableur OperateurTableur
        {
            get
            {
                // One-to-one mapping from the report operator to the spreadsheet operator. An
                // operator without a case here throws at read time, with its name in the message.
                switch (this.alerte.Operateur)
                {
                    case TOperateurAlerte.Entre:
                        return EnumOperateurTableur.Entre;
                    case TOperateurAlerte.Different:
                        return EnumOperateurTableur.Different;
                    case TOperateurAlerte.Egal:
                        return EnumOperateurTableur.Egal;
                    case TOperateurAlerte.PasEntre:
                        return EnumOperateurTableur.PasEntre;
                    case TOperateurAlerte.PlusGrand:
                        return EnumOperateurTableur.PlusGrand;
                    case TOperateurAlerte.PlusGrandEgal:
                        return EnumOperateurTableur.PlusGrandEgal;
                    case TOperateurAlerte.PlusPetit:
                        return EnumOperateurTableur.PlusPetit;
                    case TOperateurAlerte.PlusPetitEgal:
                        return EnumOperateurTableur.PlusPetitEgal;
                    default:
                        throw new Exception("OperateurTableur non pris en compte dans le code : " + this.alerte.Operateur.ToString());
                }
            }
        }

        /// <summary>
        /// Obtient l'IFormat de l'interface IAlerte
        /// </summary>
        /// <value>Le format de l'alerte.</value>
        public IFormat Format
        {
            get
            {
                // A new MyFormat wrapper is built on each read.
                return new MyFormat(this.alerte.Format);
            }
        }

        /// <summary>
        /// Obtient la valeur booléenne indiquant si l'alerte est active.
        /// </summary>
        /// <value><c>True</c> si l'alerte est active, sinon pas activée.</value>
        public bool IsAlerte
        {
            get
            {
                // Independent of the operator: an inactive alert still reports its bounds,
                // operator and format.
                return this.alerte.IsActif;
            }
        }

        /// <summary>
        /// Alerte.
        /// </summary>
        private readonly TmrAlerte alerte;
    }
}
