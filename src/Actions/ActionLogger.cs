using System.Runtime.CompilerServices;

namespace CompoundDatabaseClassLibrary.Actions
{
    public enum ActionType
    {
        INSERT = 0,
        UPDATE = 1,
        DELETE = 2
    }

    public enum TableClass : ushort
    {
        CHROMATOGRAPHY = 0,
        COMPOUND = 1,
        ACQUISITION = 2,
        QUANTITATION = 3,
        ANALYSIS = 4
    }

    /// <summary>
    /// The high 16 bits hold the TableClass group and the low bits hold the fill order within it;
    /// for example, ION_DETAILS is (2 &lt;&lt; 16) | 4, which is 131076.
    /// </summary>
    public enum InsertPrecedences : uint
    {
        // Chromatography
        COLUMN_CHEMISTRY = (0U << 16) | 0,
        COLUMN_LENGTH = (0U << 16) | 1,
        COLUMN_DIAMETER = (0U << 16) | 2,
        COLUMN_PARTICLE = (0U << 16) | 3,
        COLUMN = (0U << 16) | 4,
        METHOD = (0U << 16) | 5,
        METHOD_BLOBS = (0U << 16) | 6,

        // Acquisition
        MRM_ACQUISITION_DETAILS = 2 << 16,
        SIR_ACQUISITION_DETAILS = (2 << 16) | 1,
        ION_MODE = (2 << 16) | 2,
        SPECTRUM = (2 << 16) | 3,
        ION_DETAILS = (2 << 16) | 4,
        
        // Quantitation
        COMPOUND_TYPE = 3 << 16,
        QUAN_ION_DETAILS = (3 << 16) | 1,
        QUANTITATION_DETAILS = (3 << 16) | 2,

        // Compound
        GROUP = 1 << 16,
        COMPOUND = (1 << 16) | 1,
        COMPOUNDS_IN_GROUPS = (1 << 16) | 2,

        // Analysis
        ANALYSIS = 4 << 16,
        COMPOUNDS_IN_ANALYSIS = (4 << 16) | 1
    }
}
