/*
 * Builds seed content for a compound library as linked insert actions from updater.ActionsFactory:
 * two columns, twelve compound groups, compounds, and for each compound one or two acquisition
 * transitions with quantitation settings tied to a method and an analysis. Actions point to each
 * other by holding the action objects themselves in their Data fields rather than numeric keys, so
 * a column holds its chemistry action and an ion-details row holds its compound. Every compound
 * goes through CreateASMSCompound, which caches it by name in the shared compoundAlreadyAdded
 * dictionary. The per-panel methods expect the array returned by CreateASMSGroups, because they
 * index it by position.
 */
using System;
using System.Linq;

using SW = System.Windows;

using UtilityClassLibrary;
using ResourceClassLibrary;
using CompoundDatabaseClassLibrary.Actions;


namespace CompoundDatabaseClassLibrary
{
    public partial class CompoundDatabase : IDisposable
    {
        /// <summary>
        /// Returns two column insert actions. They share one chemistry, diameter and particle
        /// action and differ only in length action, name and part number, so the shared lookup rows
        /// are created once and referenced from both columns.
        /// </summary>
        private ColumnAction[] CreateASMSColumns()
        {
            ColumnAction[] result = new ColumnAction[2];

            // Every lookup row here is marked non-GC, and so are the columns built from them.
            ColumnChemistryAction chemistry = updater.ActionsFactory.CreateColumnChemistryInsertAction();
            chemistry.Data[ColumnChemistryAction.DatabaseTableFields.Name] = "C18";
            chemistry.Data[ColumnChemistryAction.DatabaseTableFields.GC] = false;

            // Two separate length actions are needed because the two columns differ in length; the
            // other lookups are reused as they are.
            ColumnLengthAction length1 = updater.ActionsFactory.CreateColumnLengthInsertAction();
            length1.Data[ColumnChemistryAction.DatabaseTableFields.Name] = "100 mm";
            length1.Data[ColumnChemistryAction.DatabaseTableFields.GC] = false;

            ColumnLengthAction length2 = updater.ActionsFactory.CreateColumnLengthInsertAction();
            length2.Data[ColumnChemistryAction.DatabaseTableFields.Name] = "50 mm";
            length2.Data[ColumnChemistryAction.DatabaseTableFields.GC] = false;

            ColumnDiameterAction diameter = updater.ActionsFactory.CreateColumnDiameterInsertAction();
            diameter.Data[ColumnChemistryAction.DatabaseTableFields.Name] = "2.1 mm";
            diameter.Data[ColumnChemistryAction.DatabaseTableFields.GC] = false;

            ColumnParticleAction particle = updater.ActionsFactory.CreateColumnParticleInsertAction();
            particle.Data[ColumnChemistryAction.DatabaseTableFields.Name] = "1.7 µm";
            particle.Data[ColumnChemistryAction.DatabaseTableFields.GC] = false;

            ColumnAction column = updater.ActionsFactory.CreateColumnInsertAction();
            column.Data[ColumnAction.DatabaseTableFields.Name] = "ACQUITY® BEH C18, 2.1x100mm, 1.7µm";
            // The lookup actions are stored as objects, not IDs, so the link goes through the
            // action itself.
            column.Data[ColumnAction.DatabaseTableFields.ChemistryID] = chemistry;
            column.Data[ColumnAction.DatabaseTableFields.LengthID] = length1;
            column.Data[ColumnAction.DatabaseTableFields.DiameterID] = diameter;
            column.Data[ColumnAction.DatabaseTableFields.ParticleID] = particle;
            column.Data[ColumnAction.DatabaseTableFields.GC] = false;
            column.Data[ColumnAction.DatabaseTableFields.PartNo] = "186002352";
            column.Data[ColumnAction.DatabaseTableFields.Info] = "";
            result[0] = column;

            // The variable can be reused because result[0] already holds the first column action;
            // this second column differs only by length2, name and part number.
            column = updater.ActionsFactory.CreateColumnInsertAction();
            column.Data[ColumnAction.DatabaseTableFields.Name] = "ACQUITY® BEH C18, 2.1x50mm, 1.7µm";
            column.Data[ColumnAction.DatabaseTableFields.ChemistryID] = chemistry;
            column.Data[ColumnAction.DatabaseTableFields.LengthID] = length2;
            column.Data[ColumnAction.DatabaseTableFields.DiameterID] = diameter;
            column.Data[ColumnAction.DatabaseTableFields.ParticleID] = particle;
            column.Data[ColumnAction.DatabaseTableFields.GC] = false;
            column.Data[ColumnAction.DatabaseTableFields.PartNo] = "186002350";
            column.Data[ColumnAction.DatabaseTableFields.Info] = "";
            result[1] = column;

            return result;
        }

        /// <summary>
        /// Creates a compound insert action with optional fields and up to two group memberships,
        /// or returns the cached one. Once a name has been seen, every other argument is ignored,
        /// including the groups, so the first call for a name fixes its data.
        /// </summary>
        private CompoundAction CreateASMSCompound(string name, GroupAction ga1, GroupAction ga2,
            string formula, string mass, string CAS, string info, string structure)
        {
            CompoundAction result = null;
            // A cache hit returns before anything is created, so repeated seeding calls add no
            // second compound or membership for the same name.
            if (compoundAlreadyAdded.TryGetValue(name, out result))
                return result;

            result = updater.ActionsFactory.CreateCompoundInsertAction();
            result.Data[CompoundAction.DatabaseTableFields.Name] = name;
            // Null or empty strings leave the field unset rather than storing an empty value; for
            // example, Compound_2 passes a null structure, so Structure is never written for it.
            if (formula != null && formula.Length > 0)
                result.Data[CompoundAction.DatabaseTableFields.Formula] = formula;
            if (mass != null && mass.Length > 0)
                result.Data[CompoundAction.DatabaseTableFields.Mass] = mass;
            if (CAS != null && CAS.Length > 0)
                result.Data[CompoundAction.DatabaseTableFields.CAS] = CAS;
            if (info != null && info.Length > 0)
                result.Data[CompoundAction.DatabaseTableFields.Info] = info;
            if (structure != null && structure.Length > 0)
                result.Data[CompoundAction.DatabaseTableFields.Structure] = structure;

            // One membership action is made for each non-null group; the membership is only
            // created through the factory and is not kept or returned here. Passing the same group
            // twice would produce two memberships.
            if (ga1 != null)
            {
                CompoundsInGroupsAction cig = updater.ActionsFactory.CreateCompoundInGroupsInsertAction();
                cig.Data[CompoundsInGroupsAction.DatabaseTableFields.CompoundID] = result;
                cig.Data[CompoundsInGroupsAction.DatabaseTableFields.GroupID] = ga1;
            }

            if (ga2 != null)
            {
                CompoundsInGroupsAction cig = updater.ActionsFactory.CreateCompoundInGroupsInsertAction();
                cig.Data[CompoundsInGroupsAction.DatabaseTableFields.CompoundID] = result;
                cig.Data[CompoundsInGroupsAction.DatabaseTableFields.GroupID] = ga2;
            }

            // The action is cached only after it is fully built. Add throws on a duplicate key,
            // but the TryGetValue check above returns first for any known name.
            compoundAlreadyAdded.Add(name, result);
            return result;
        }

        /// <summary>
        /// Builds one group insert action per name, in array order, each with an empty Info.
        /// </summary>
        private GroupAction[] CreateASMSGroups()
        {
            // The order matters because callers index the result by position. For example,
            // groups[11] is Antibiotics and groups[2] is Fungicide, so inserting or reordering
            // names shifts those lookups.
            string[] names = {
                "Insecticide",
                "Acaricide",
                "Fungicide",
                "Herbicide",
                "Metabolite",
                "Growth Regulator",
                "Nematicide",
                "Antiparasiticide",
                "Synergist",
                "Rodenticide",
                "Nitrofurans",
                "Antibiotics"
            };

            // The result has the same length and order as names, twelve entries.
            GroupAction[] result = new GroupAction[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                GroupAction ga = updater.ActionsFactory.CreateGroupInsertAction();
                ga.Data[GroupAction.DatabaseTableFields.Name] = names[i];
                ga.Data[GroupAction.DatabaseTableFields.Info] = "";
                result[i] = ga;
            }

            return result;
        }
    
        /// <summary>
        /// Builds one ion-details action for a compound with up to two transitions, then its
        /// quantitation details against ma. When rt &gt; 0 it also creates quan-ion rows and a link
        /// into the analysis aa. A transition exists only when its parent mass is positive, so
        /// passing 0 as parent2 gives a single-transition entry. Returns the ion-details action.
        /// </summary>
        private IonDetailsAction CreateASMSIonDetails(AnalysisAction aa, CompoundAction ca, MethodAction ma,
            double parent1, double daughter1, int cv1, int ce1,
            double parent2, double daughter2, int cv2, int ce2,
            double rt,
            TransMode transMode)
        {
            // Create the ion details
            IonDetailsAction id = updater.ActionsFactory.CreateIonDetailsInsertAction();
            id.Data[IonDetailsAction.DatabaseTableFields.CompoundID] = ca;
            // Ion mode is fixed at 1 for every entry; the transition mode is stored as its integer
            // value.
            id.Data[IonDetailsAction.DatabaseTableFields.IonModeID] = 1;
            id.Data[IonDetailsAction.DatabaseTableFields.Type] = (int)transMode; // Transition type

            // Create the acquisition details
            AcquisitionDetailsAction acqID1 = null;
            AcquisitionDetailsAction acqID2 = null;
            // If transMode is neither MRM nor SIR, no acquisition action is made, both stay null,
            // and the AcquisitionDetails fields below receive null.
            if (IsMRM(transMode))
            {
                // Each MRM row records the parent and product masses together with CV and CE for
                // its transition.
                if (parent1 > 0)
                {
                    acqID1 = updater.ActionsFactory.CreateMRMAcquisitionDetailsInsertAction();
                    acqID1.Data[AcquisitionDetailsAction.DatabaseTableFields.ParentMass] = parent1;
                    acqID1.Data[AcquisitionDetailsAction.DatabaseTableFields.ProductMass] = daughter1;
                    acqID1.Data[AcquisitionDetailsAction.DatabaseTableFields.CV] = cv1;
                    acqID1.Data[AcquisitionDetailsAction.DatabaseTableFields.CE] = ce1;
                }

                if (parent2 > 0)
                {
                    acqID2 = updater.ActionsFactory.CreateMRMAcquisitionDetailsInsertAction();
                    acqID2.Data[AcquisitionDetailsAction.DatabaseTableFields.ParentMass] = parent2;
                    acqID2.Data[AcquisitionDetailsAction.DatabaseTableFields.ProductMass] = daughter2;
                    acqID2.Data[AcquisitionDetailsAction.DatabaseTableFields.CV] = cv2;
                    acqID2.Data[AcquisitionDetailsAction.DatabaseTableFields.CE] = ce2;
                }
            }
            else if (IsSIR(transMode))
            {
                if (parent1 > 0)
                {
                    // SIR rows keep only a single mass and CV; the daughter and CE arguments are
                    // not used on this path.
                    acqID1 = updater.ActionsFactory.CreateSIRAcquisitionDetailsInsertAction();
                    acqID1.Data[AcquisitionDetailsAction.DatabaseTableFields.Mass] = parent1;
                    acqID1.Data[AcquisitionDetailsAction.DatabaseTableFields.CV] = cv1;
                }

                if (parent2 > 0)
                {
                    // When both SIR masses are equal, the second is moved up by 5 so the two rows
                    // differ. For Chloramphenicol, 321 and 321 make the second SIR mass 326. The
                    // changed parent2 is still positive for the check further down.
                    if (parent1 == parent2)
                        parent2 = parent2 + 5;

                    acqID2 = updater.ActionsFactory.CreateSIRAcquisitionDetailsInsertAction();
                    acqID2.Data[AcquisitionDetailsAction.DatabaseTableFields.Mass] = parent2;
                    acqID2.Data[AcquisitionDetailsAction.DatabaseTableFields.CV] = cv2;
                }
            }

            // Create the quan ion details
            QuanIonDetailsAction quanIon1 = null;
            QuanIonDetailsAction quanIon2 = null;
            // Acquisition fields are linked only for transitions that exist; quan-ion rows also
            // need a positive retention time.
            if (parent1 > 0)
            {
                id.Data[IonDetailsAction.DatabaseTableFields.AcquisitionDetails1] = acqID1;
                if (rt > 0)
                {
                    quanIon1 = updater.ActionsFactory.CreateQuanIonDetailsInsertAction();
                    // The first transition becomes the main quan ion and the second a non-main
                    // one. Both get ratio 1.0 and are used in the response.
                    quanIon1.Data[QuanIonDetailsAction.DatabaseTableFields.Main] = true;
                    quanIon1.Data[QuanIonDetailsAction.DatabaseTableFields.Ratio] = 1.0; 
                    quanIon1.Data[QuanIonDetailsAction.DatabaseTableFields.UseInResponse] = true;
                    quanIon1.Data[QuanIonDetailsAction.DatabaseTableFields.AcquisitionDetailsID] = acqID1;
                }
            }

            if (parent2 > 0)
            {
                id.Data[IonDetailsAction.DatabaseTableFields.AcquisitionDetails2] = acqID2;
                if (rt > 0)
                {
                    quanIon2 = updater.ActionsFactory.CreateQuanIonDetailsInsertAction();
                    quanIon2.Data[QuanIonDetailsAction.DatabaseTableFields.Main] = false;
                    quanIon2.Data[QuanIonDetailsAction.DatabaseTableFields.Ratio] = 1.0; 
                    quanIon2.Data[QuanIonDetailsAction.DatabaseTableFields.UseInResponse] = true;
                    quanIon2.Data[QuanIonDetailsAction.DatabaseTableFields.AcquisitionDetailsID] = acqID2;
                }
            }

            // Create the quantitation details
            QuantitationDetailsAction qd = updater.ActionsFactory.CreateQuantitationDetailsInsertAction();
            // Quantitation details are created on every call, whatever rt is. With rt <= 0 both
            // QuanIonDetails fields receive null.
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.MethodID] = ma;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.IonDetailsID] = id;
            // Compound type, RRT use, the six internal standards, calibration reference, PPM use
            // and mass window are all left at zero or false, so the entry relies on the absolute
            // RT alone.
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.CompoundTypeID] = 0;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.UseRRT] = false;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.RT] = rt;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.RRT] = 0f;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.RRTRefID] = 0;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.IS1ID] = 0;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.IS2ID] = 0;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.IS3ID] = 0;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.IS4ID] = 0;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.IS5ID] = 0;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.IS6ID] = 0;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.CalRefID] = 0;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.QuanIonDetails1ID] = quanIon1;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.QuanIonDetails2ID] = quanIon2;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.UsePPM] = false;
            qd.Data[QuantitationDetailsAction.DatabaseTableFields.MassWindow] = 0f;

            // Create the compoundsinanalysis
            if (rt > 0)
            {
                // Only entries with a positive retention time are linked into the analysis.
                CompoundsInAnalysisAction cia = updater.ActionsFactory.CreateCompoundsInAnalysisInsertAction();
                cia.Data[CompoundsInAnalysisAction.DatabaseTableFields.AnalysisID] = aa;
                cia.Data[CompoundsInAnalysisAction.DatabaseTableFields.IonDetailsID] = id;
            }

            return id;
        }
    
        /// <summary>
        /// Seeds four placeholder compounds, each with two transitions. Every call creates new ion
        /// details, while compounds are reused by name through the cache.
        /// </summary>
        private void CreateASMSDummyAcquisitionDetails(AnalysisAction aa, MethodAction ma, GroupAction[] groups,
            TransMode transMode)
        {
            // Compound_1 joins two groups, Insecticide and Acaricide by the CreateASMSGroups
            // order, and reuses chloramphenicol's formula, CAS and structure under its own name.
            CompoundAction ca = CreateASMSCompound("Compound_1", groups[0], groups[1], "C11H12Cl2N2O5", null, "56-75-7",
                "An antibiotic ",
                "InChI=1/C11H12Cl2N2O5/c12-10(13)11(18)14-8(5-16)9(17)6-1-3-7(4-2-6)15(19)20/h1-4,8-10,16-17H,5H2,(H,14,18)/f/h14H");
            // Both transitions share parent 1321, so in SIR mode the second mass becomes 1326.
            CreateASMSIonDetails(aa, ca, ma, 1321, 1152.1, 30, 18, 1321, 1257.1, 30, 12, 1.7, transMode);

            // Compounds 2 to 4 join one group each, at positions 11, 2 and 3.
            ca = CreateASMSCompound("Compound_2", groups[11], null, "C11H16N2O2", "208.1212", "2032-59-9", "Sigma 45322", null);
            CreateASMSIonDetails(aa, ca, ma, 1209, 1137, 24, 22, 1209, 1152, 24, 14, 1.63, transMode);

            ca = CreateASMSCompound("Compound_3", groups[2], null, "C8H6N2OS2", "209.9922", "135158-54-2", null, null);
            CreateASMSIonDetails(aa, ca, ma, 1210.9, 1135.9, 44, 30, 1210.9, 169, 44, 52, 5.78, transMode);

            ca = CreateASMSCompound("Compound_4", groups[3], null, "C13H19ClNO3PS2", "367.0233", "64249-01-0", "Sigma 37876", null);
            CreateASMSIonDetails(aa, ca, ma, 1367.9, 1124.9, 24, 34, 1367.9, 1198.9, 24, 15, 6.57, transMode);
        }

        /// <summary>
        /// Seeds Chloramphenicol and D5-Chloramphenicol. Only the first gets a group, formula, CAS,
        /// info and structure.
        /// </summary>
        private void CreateASMSChloramphenicolAcquisitionDetails(AnalysisAction aa, MethodAction ma, GroupAction[] groups,
            TransMode transMode)
        {
            // Chloramphenicol goes into groups[11], Antibiotics by the CreateASMSGroups order.
            CompoundAction ca = CreateASMSCompound("Chloramphenicol", groups[11], null, "C11H12Cl2N2O5", null, "56-75-7",
                "An antibiotic first isolated from cultures of Streptomyces venequelae in 1947 but now produced synthetically. It has a relatively simple structure and was the first broad-spectrum antibiotic to be discovered. It acts by interfering with bacterial protein synthesis and is mainly bacteriostatic. (From Martindale, The Extra Pharmacopoeia, 29th ed, p106)",
                "InChI=1/C11H12Cl2N2O5/c12-10(13)11(18)14-8(5-16)9(17)6-1-3-7(4-2-6)15(19)20/h1-4,8-10,16-17H,5H2,(H,14,18)/f/h14H");
            CreateASMSIonDetails(aa, ca, ma, 321, 152.1, 30, 18, 321, 257.1, 30, 12, 1.7, transMode);

            // With every optional argument null, only the name is written and no group membership
            // is made. Its parent2 of 0 gives one transition, so only AcquisitionDetails1 and a
            // main quan ion are set.
            ca = CreateASMSCompound("D5-Chloramphenicol", null, null, null, null, null, null, null);
            CreateASMSIonDetails(aa, ca, ma, 326.1, 157.1, 30, 18, 0, 0, 0, 0, 1.69, transMode);
        }

        /// <summary>
        /// Seeds four compounds with two transitions each, then four entries with a single
        /// transition. None of them is assigned to any group, including the Nitrofurans group at
        /// groups[10].
        /// </summary>
        private void CreateASMSNitrofuransAcquisitionDetails(AnalysisAction aa, MethodAction ma, GroupAction[] groups,
            TransMode transMode)
        {
            // Each pair of lines creates or reuses the compound, then adds its ion details at the
            // given retention time.
            CompoundAction ca = CreateASMSCompound("2-NP-AOZ", null, null, "C10H9N3O4", null, "19687-73-1", null, null);
            CreateASMSIonDetails(aa, ca, ma, 236, 134, 35, 14, 236, 104.9, 35, 20, 1.97, transMode);

            ca = CreateASMSCompound("2-NP-AMOZ", null, null, "C15H18N4O5", null, "183193-59-1", null, null);
            CreateASMSIonDetails(aa, ca, ma, 335.1, 291.2, 31, 12, 335.1, 100, 31, 26, 2.38, transMode);

            ca = CreateASMSCompound("2-NP-SCA", null, null, "C8H8N4O3", null, "16004-43-6", null, null);
            CreateASMSIonDetails(aa, ca, ma, 209, 166.1, 25, 8, 209, 192.1, 25, 10, 2.05, transMode);

            ca = CreateASMSCompound("2-NP-AHD", null, null, "C10H8N4O4", null, "623145-57-3", null, null);
            CreateASMSIonDetails(aa, ca, ma, 249, 133.9, 32, 10, 249, 104, 32, 20, 1.88, transMode);

            // These last four entries pass 0 as the second parent mass, so each keeps one
            // transition and one main quan ion.
            ca = CreateASMSCompound("2-NP-AOZ-D4", null, null, null, null, null, null, null);
            CreateASMSIonDetails(aa, ca, ma, 240, 134, 35, 13, 0, 0, 0, 0, 1.96, transMode);

            ca = CreateASMSCompound("2-NP-AMOZ-D5", null, null, null, null, null, null, null);
            CreateASMSIonDetails(aa, ca, ma, 340.1, 296.2, 30, 12, 0, 0, 0, 0, 2.37, transMode);

            ca = CreateASMSCompound("2-NP-SCA-13C1-15N2", null, null, null, null, null, null, null);
            CreateASMSIonDetails(aa, ca, ma, 212, 168, 30, 10, 0, 0, 0, 0, 2.04, transMode);

            ca = CreateASMSCompound("2-NP-AHD-13C", null, null, null, null, null, null, null);
            CreateASMSIonDetails(aa, ca, ma, 252, 134, 30, 11, 0, 0, 0, 0, 1.87, transMode);
        }
    }
}
