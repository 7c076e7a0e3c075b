/*
 * Defines enumerations for edit kinds, table classes and insert precedences. Each precedence
 * shifts its table class left by TableClassifier.CLASS_SHIFT into the high bits and ORs a
 * per-class index into the low bits. Comparing two precedences therefore orders them first by
 * class and then by index.
 */
using System.Runtime.CompilerServices;

namespace CompoundDatabaseClassLibrary.Actions
{
    public enum ActionType
    {
        INSERT = 0,
        UPDATE = 1,
        DELETE = 2
    }

    /// <summary>
    /// The ushort values are cast to uint before they are shifted in InsertPrecedences.
    /// </summary>
    public enum TableClass : ushort
    {
        CHROMATOGRAPHY = 0,
        COMPOUND = 1,
        ACQUISITION = 2,
        QUANTITATION = 3,
        ANALYSIS = 4
    }

    /// <summary>
    /// Comparison follows numeric value, not declaration order. The Compound block is declared
    /// after Quantitation, but its class value of 1 puts it ahead of Acquisition (2) and
    /// Quantitation (3). The low indices reach 6, so they stay clear of the class bits only while
    /// CLASS_SHIFT is at least 3.
    /// </summary>
    public enum InsertPrecedences : uint
    {
        // Chromatography
        COLUMN_CHEMISTRY = ((uint)TableClass.CHROMATOGRAPHY << TableClassifier.CLASS_SHIFT) | 0,
        COLUMN_LENGTH = ((uint)TableClass.CHROMATOGRAPHY << TableClassifier.CLASS_SHIFT) | 1,
        COLUMN_DIAMETER = ((uint)TableClass.CHROMATOGRAPHY << TableClassifier.CLASS_SHIFT) | 2,
        COLUMN_PARTICLE = ((uint)TableClass.CHROMATOGRAPHY << TableClassifier.CLASS_SHIFT) | 3,
        COLUMN = ((uint)TableClass.CHROMATOGRAPHY << TableClassifier.CLASS_SHIFT) | 4,
        METHOD = ((uint)TableClass.CHROMATOGRAPHY << TableClassifier.CLASS_SHIFT) | 5,
        METHOD_BLOBS = ((uint)TableClass.CHROMATOGRAPHY << TableClassifier.CLASS_SHIFT) | 6,

        // Acquisition
        MRM_ACQUISITION_DETAILS = (uint)TableClass.ACQUISITION << TableClassifier.CLASS_SHIFT,
        SIR_ACQUISITION_DETAILS = ((uint)TableClass.ACQUISITION << TableClassifier.CLASS_SHIFT) | 1,
        ION_MODE = ((uint)TableClass.ACQUISITION << TableClassifier.CLASS_SHIFT) | 2,
        SPECTRUM = ((uint)TableClass.ACQUISITION << TableClassifier.CLASS_SHIFT) | 3,
        ION_DETAILS = ((uint)TableClass.ACQUISITION << TableClassifier.CLASS_SHIFT) | 4,
        
        // Quantitation
        COMPOUND_TYPE = (uint)TableClass.QUANTITATION << TableClassifier.CLASS_SHIFT,
        QUAN_ION_DETAILS = ((uint)TableClass.QUANTITATION << TableClassifier.CLASS_SHIFT) | 1,
        QUANTITATION_DETAILS = ((uint)TableClass.QUANTITATION << TableClassifier.CLASS_SHIFT) | 2,

        // Compound
        GROUP = (uint)TableClass.COMPOUND << TableClassifier.CLASS_SHIFT,
        COMPOUND = ((uint)TableClass.COMPOUND << TableClassifier.CLASS_SHIFT) | 1,
        COMPOUNDS_IN_GROUPS = ((uint)TableClass.COMPOUND << TableClassifier.CLASS_SHIFT) | 2,

        // Analysis
        ANALYSIS = (uint)TableClass.ANALYSIS << TableClassifier.CLASS_SHIFT,
        COMPOUNDS_IN_ANALYSIS = ((uint)TableClass.ANALYSIS << TableClassifier.CLASS_SHIFT) | 1
    }
}
