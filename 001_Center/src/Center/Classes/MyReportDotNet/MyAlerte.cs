using MyTableur.FW;
using System;
using MyTableur.FW.Interface;
using MyTableur.FW.MyEnum;
using mrConstante;
using mrFormatCellule;

namespace Center.Classes.MyReportDotNet
{
    /// <summary>
    /// INTERFACE UNIVERSELLE D'ACCES AUX PARAMETRES d'ALERTES
    /// Toute implémentation doit implémenter la classe <see cref="IAlerte"/>
    /// Cette interface est une implémentation de la classe <see cref="IAlerte" /> pour <see cref="mrChampReport.TmrChampReport"/>
    /// </summary>
    /// <exclude />
    public class MyAlerte : IAlerte
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="T:Center.Classes.MyReportDotNet.MyAlerte" />
        /// </summary>
        /// <param name="champ"><see cref="mrChampReport.TmrChampReport"/>.</param>
        public MyAlerte(mrChampReport.TmrChampReport champ)
        {
            // The report field is wrapped, not copied: every property reads its alerts at the
            // moment it is called.
            this.mr = champ;
        }

        /// <summary>
        /// Obtient la valeur booléenne indiquant si l'alerte est d'un type avancé
        /// </summary>
        /// <value><c>True</c> si il s'agit d'un type avancé pour cette alerte; sinon, <c>False</c>.</value>
        public bool IsAlerteAvanced
        {
            // Always false: this wrapper exposes only the three classic alerts.
            get { return false; }
        }

        /// <summary>
        /// Obtient la valeur booléenne indiquant si l'alerte est actif sur une des trois alertes classiques
        /// </summary>
        /// <value><c>True</c> si l'alerte est active, sinon pas activée.</value>
        public bool IsAlerte
        {
            get
            {
                // True as soon as one of the three classic alerts is active. Inactive alerts are
                // still returned by Alerte1 to Alerte3, each reporting its own IsAlerte.
                return (this.mr.Alerte1.IsActif || this.mr.Alerte2.IsActif || this.mr.Alerte3.IsActif);
            }
        }

        /// <summary>
        /// Obtient la valeur <see cref="EnumAlerteAvanced"/> indiquant le type d'alerte avancé (donc ne pas utilise cette propriété tant que <see cref="IAlerte.IsAlerteAvanced"/> n'est pas true)
        /// </summary>
        /// <value>Le type d'alerte avancée <see cref="EnumAlerteAvanced"/>.</value>
        public EnumAlerteAvanced TypeAlerteAvancee
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Obtient le id du format (champ.parent.colonnes[alerte.ColonneFormatAvance])
        /// </summary>
        /// <value>Identifiant du format.</value>
        public int FormatAvanced
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Obtient le détail 1 du type avancé <see cref="P:Center.Classes.MyReportDotNet.MyAlerte.TypeAlerteAvancee" />.
        /// </summary>
        /// <value>Détail 1.</value>
        public string Detail1
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Obtient le détail 2 du type avancé <see cref="P:Center.Classes.MyReportDotNet.MyAlerte.TypeAlerteAvancee" />.
        /// </summary>
        /// <value>Détail 2.</value>
        public string Detail2
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Obtient la première alerte de l'interface IAlerte
        /// </summary>
        /// <value>
        ///   <see cref="T:Center.Classes.MyReportDotNet.MyAlerteClassique" />.
        /// </value>
        public IAlerteClassique Alerte1
        {
            get
            {
                // Each read builds a new wrapper, so two reads are different instances that see
                // the same underlying alert; compare their values, not the references.
                return new MyAlerteClassique(mr.Alerte1);
            }
        }

        /// <summary>
        /// Obtient la deuxième alerte de l'interface IAlerte
        /// </summary>
        /// <value>
        ///   <see cref="T:Center.Classes.MyReportDotNet.MyAlerteClassique" />.
        /// </value>
        public IAlerteClassique Alerte2
        {
            get
            {
                return new MyAlerteClassique(mr.Alerte2);
            }
        }

        /// <summary>
        /// Obtient la troixième alerte de l'interface IAlerte
        /// </summary>
        /// <value>
        ///   <see cref="T:Center.Classes.MyReportDotNet.MyAlerteClassique" />.
        /// </value>
        public IAlerteClassique Alerte3
        {
            get
            {
                return new MyAlerteClassique(mr.Alerte3);
            }
        }

        /// <summary>
        /// Rapport generic
        /// </summary>
        private readonly mrChampReport.TmrChampReport mr;
    }
}
