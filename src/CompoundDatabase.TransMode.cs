/*
 * Flag values for ion acquisition modes whose integer forms are compared with IonDetails.Type in
 * queries. Several names are aliases sharing one value.
 */
using System;

namespace CompoundDatabaseClassLibrary
{
	public partial class CompoundDatabase : IDisposable
    {
        [Flags]
        public enum TransMode : int
        {
            /// <summary>
            /// TM_NONE, TM_LC and UNDEFINED are all 0, so they cannot be told apart.
            /// </summary>
            TM_NONE = 0,
            TM_LC = 0,
            TM_SIR = 1,
            TM_MRM = 2,
            TM_PSEUDO_MRM = 4,
            TM_PSEUDO_SIR = 8,
            TM_GC = 16,
            /// <summary>
            /// GC variants combine TM_GC with a base mode, for example TM_GCSIR = 16 | 1 = 17.
            /// </summary>
            TM_GCSIR = 17,
            TM_GCMRM = 18,
            TM_GCPSEUDO_MRM = 20,
            TM_GCPSEUDO_SIR = 24,
            UNDEFINED = TM_NONE,
            SIR = TM_SIR,
            ION = TM_SIR,
            MRM = TM_MRM,
            PRODUCT = TM_MRM,
            MRMS2 = TM_PSEUDO_MRM,
            SIRS2 = TM_PSEUDO_SIR,
            GC = TM_GC,
            PRECURSOR = 32,
            NEUTRAL_LOSS = 64,
            NEUTRAL_GAIN = 128,
            REAGENT_ION = 256,
            KM = 512,
            PIS = 1024,
            ALLCOLUMNS = 2048,
            /// <summary>
            /// Evaluates to 4096 | 256 = 4352, so it includes the REAGENT_ION bit.
            /// </summary>
            REACTION = 4096 | REAGENT_ION,
        }
    }
}
