/*
 * Declares the full set of values that a composite row exposes, grouped by prefix: acquisition
 * details, ion details, compound, quantitation details and quan-ion details. Each member is an
 * abstract read-write property with no storage here, so each concrete subclass of DataRow decides
 * where every value is held and how it is read and written.
 */
using System.Windows;

using ResourceClassLibrary;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// A derived class must implement every abstract property below before it can be instantiated.
    /// </summary>
    public abstract class CompositeBaseDataRow : DataRow
    {
        public abstract int AcquisitionDetails_ID { get; set; }
        public abstract float AcquisitionDetails_ParentMass { get; set; }
        public abstract float AcquisitionDetails_ProductMass { get; set; }
        public abstract int AcquisitionDetails_CV { get; set; }
        public abstract int AcquisitionDetails_CE { get; set; }

        public abstract int IonDetails_IonModeID { get; set; }

        public abstract int Compound_ID { get; set; }
        public abstract string Compound_Name { get; set; }
        public abstract string Compound_Formula { get; set; }
        /// <summary>
        /// Compound_Mass is typed as a string, unlike the float ParentMass and ProductMass, so a
        /// caller that needs a number must parse it.
        /// </summary>
        public abstract string Compound_Mass { get; set; }
        public abstract string Compound_CAS { get; set; }
        public abstract string Compound_Info { get; set; }
        public abstract string Compound_Structure { get; set; }

        public abstract int QuantitationDetails_ID { get; set; }
        public abstract int QuantitationDetails_IonDetailsID { get; set; }
        public abstract int QuantitationDetails_MethodID { get; set; }
        public abstract int QuantitationDetails_CompoundTypeID { get; set; }
        public abstract bool QuantitationDetails_UseRRT { get; set; }
        public abstract float QuantitationDetails_RT { get; set; }
        public abstract float QuantitationDetails_RRT { get; set; }
        public abstract int QuantitationDetails_RRTRefID { get; set; }
        /// <summary>
        /// The six IS slots and the five QuanIonDetails slots are separate numbered properties
        /// rather than a collection, so adding a slot means adding another abstract member that
        /// every subclass must then implement.
        /// </summary>
        public abstract int QuantitationDetails_IS1ID { get; set; }
        public abstract int QuantitationDetails_IS2ID { get; set; }
        public abstract int QuantitationDetails_IS3ID { get; set; }
        public abstract int QuantitationDetails_IS4ID { get; set; }
        public abstract int QuantitationDetails_IS5ID { get; set; }
        public abstract int QuantitationDetails_IS6ID { get; set; }
        public abstract int QuantitationDetails_QuanIonDetails1ID { get; set; }
        public abstract int QuantitationDetails_QuanIonDetails2ID { get; set; }
        public abstract int QuantitationDetails_QuanIonDetails3ID { get; set; }
        public abstract int QuantitationDetails_QuanIonDetails4ID { get; set; }
        public abstract int QuantitationDetails_QuanIonDetails5ID { get; set; }
        public abstract int QuantitationDetails_CalRefID { get; set; }
        public abstract float QuantitationDetails_MassWindow { get; set; }

        public abstract int QuanIonDetails_ID { get; set; }
        public abstract bool QuanIonDetails_Main { get; set; }
        public abstract float QuanIonDetails_Ratio { get; set; }
        public abstract bool QuanIonDetails_UseInResponse { get; set; }

    }
}
