/*
 * Registers a fixed table of pesticide entries by pairing two helper calls per entry.
 * CreateASMSCompound builds a CompoundAction from a name, one or two group references and several
 * descriptive strings. The returned action is then passed straight into CreateASMSIonDetails along
 * with nine numeric values. The aa, ma and transMode arguments go unchanged into every ion-details
 * call, while the groups array is only indexed to choose group references. The local a is the only
 * state carried between steps and is overwritten by each new compound, so each ion-details call
 * must stay directly after the compound call it describes.
 */
using System;
using System.Windows;
using CompoundDatabaseClassLibrary.Actions;

namespace CompoundDatabaseClassLibrary
{
    public partial class CompoundDatabase : IDisposable
    {
        #region Private/Protected Methods

        /// <summary>
        /// Runs straight through with no branch, loop or return value, so its whole effect is the
        /// helper calls in the order written. groups must be non-null and hold at least nine
        /// elements, because indices 0 through 8 are read. If the array is null, the very first
        /// compound call throws NullReferenceException. With six elements, the Cadusafos entry,
        /// which is the first to read groups[6], throws IndexOutOfRangeException after every
        /// earlier pair has already run. An exception from either helper stops the method the same
        /// way, so no entry after the failing call is created.
        /// </summary>
        private void CreateASMSPesticideAcquisitionDetails(AnalysisAction aa, MethodAction ma, GroupAction[] groups, TransMode transMode)
        {
            // Each CreateASMSCompound call here passes its arguments in this order: the name, a
            // first group reference, a second group reference or null, a formula string such as
            // C11H15NO2, a numeric string such as 193.1103, an identifier string, a free-text
            // note, and a last argument that is null in every call of this method. Most of these
            // are strings, so swapping two of them still compiles and would only show up in the
            // stored data.
            CompoundAction a = CreateASMSCompound("3,4,5-Trimethacarb", groups[0], null, "C11H15NO2", "193.1103", "2655-15-4", "Sigma 37874", null);
            // Each ion-details call carries two runs of four numbers followed by one trailing
            // number. Here both runs open with 194.1 and 16, and only the second and fourth values
            // differ: 137.1 with 12 against 122.1 with 26. The trailing value is 5.41. The first
            // value of the two runs is the same in each call in this method, so a new row should
            // repeat it. transMode is forwarded as received and is never inspected in this method.
            CreateASMSIonDetails(aa, a, ma, 194.1, 137.1, 16, 12, 194.1, 122.1, 16, 26, 5.41, transMode);

            // Abemectin (B1a) passes null for both the formula string and the numeric string, so
            // those two fields are empty for this entry while its neighbours fill them. It also
            // fills both group slots, groups[0] and then groups[1], a combination repeated by
            // Acrinathrin, Aldicarb, the Azinphos entries and many later rows.
            a = CreateASMSCompound("Abemectin (B1a)", groups[0], groups[1], null, null, "71751-41-2", "Sigma 46392", null);
            // Here the fourth value of the first run (22) is larger than that of the second run
            // (10), while in the row above the second run's is larger. Nothing in this method
            // orders the two runs by any value, so either run may carry the larger number.
            CreateASMSIonDetails(aa, a, ma, 890.7, 305.1, 18, 22, 890.7, 567.2, 18, 10, 7.82, transMode);

            // Acephate shows the common shape: one group, null in the second group slot, and every
            // descriptive string present.
            a = CreateASMSCompound("Acephate", groups[0], null, "C4H10NO3PS", "183.0119", "30560-19-1", "Sigma 45315", null);
            // 184.1 is 1.0881 above the numeric string 183.0119 given to the compound call just
            // before. No code here computes or checks that relation; it holds only because the
            // literals were written that way. Alachlor, for example, pairs 271.1 with 269.1183, a
            // gap of 1.9817, so a row cannot be rebuilt by adding a fixed amount.
            CreateASMSIonDetails(aa, a, ma, 184.1, 143, 11, 8, 184.1, 125.1, 11, 18, 1.47, transMode);

            a = CreateASMSCompound("Acetamiprid", groups[0], null, "C10H11ClN4", "222.0672", "135410-20-7", "Sigma 33674", null);
            // 223 and 56.1 go to parameters that accept double literals such as 194.1 and 137.1
            // elsewhere. The integer literal 223 therefore converts implicitly to 223.0, and
            // writing 223 or 223.0 gives the callee the same value.
            CreateASMSIonDetails(aa, a, ma, 223, 126, 28, 20, 223, 56.1, 28, 15, 3.41, transMode);

            // Acebenzolar-S-methyl is the first entry to use groups[2]. It passes null as its
            // note, as Azafenidin, Azimsulfuron, Benzofenap, Bifenazate and many later rows also
            // do.
            a = CreateASMSCompound("Acebenzolar-S-methyl", groups[2], null, "C8H6N2OS2", "209.9922", "135158-54-2", null, null);
            CreateASMSIonDetails(aa, a, ma, 210.9, 135.9, 44, 30, 210.9, 69, 44, 52, 5.78, transMode);

            // The alternative name in parentheses is only part of the note string. The first
            // argument, Acetidone, is the only name argument this call passes.
            a = CreateASMSCompound("Acetidone", groups[2], null, "C15H23NO4", "281.1627", "66-81-9", "Sigma 46401 (aka Cycloheximid)", null);
            CreateASMSIonDetails(aa, a, ma, 282.1, 264.1, 20, 11, 282.1, 246.1, 20, 14, 4.28, transMode);

            // This is the first use of groups[3] as the first group. Across the method the first
            // slot takes groups[0] through groups[7]. The second slot is either null or one of
            // groups[1], groups[2], groups[3], groups[6] and groups[8].
            a = CreateASMSCompound("Acionifen", groups[3], null, "C12H9ClN2O3", "264.0302", "74070-46-5", "Sigma 36792", null);
            CreateASMSIonDetails(aa, a, ma, 265, 248, 24, 18, 265, 182.1, 24, 32, 6.51, transMode);

            a = CreateASMSCompound("Acrinathrin", groups[0], groups[1], "C26H21F6NO5", "541.1324", "101007-06-1", "Sigma 46415", null);
            // Acrinathrin passes 0 as its trailing value instead of a positive number. Amitraz,
            // Azafenidin, Benfluralin, Benzofenap and a number of later rows do the same. This
            // method passes the 0 through like any other value.
            CreateASMSIonDetails(aa, a, ma, 542, 181, 18, 36, 542, 208, 18, 12, 0, transMode);

            // Alachlor is the row quoted earlier whose first ion value, 271.1, is about 2 above
            // its numeric string rather than about 1.
            a = CreateASMSCompound("Alachlor", groups[3], null, "C14H20ClNO2", "269.1183", "15972-60-8", "Sigma 45316", null);
            CreateASMSIonDetails(aa, a, ma, 271.1, 162.1, 22, 20, 271.1, 238.1, 22, 11, 6.3, transMode);

            // The note for Aldicarb records an Na+ adduct, and the ion values match it: 213.1 is
            // 23.0224 above the numeric string 190.0776, against 1.0881 for Acephate. Butocarboxim
            // further down has the same formula and numeric string and also opens its runs at 213,
            // though its note says nothing about an adduct.
            a = CreateASMSCompound("Aldicarb", groups[0], groups[1], "C7H14N2O2S", "190.0776", "116-06-3", "Sigma 33386 (Use Na+ adduct)", null);
            CreateASMSIonDetails(aa, a, ma, 213.1, 89.1, 24, 16, 213.1, 116.1, 24, 11, 3.98, transMode);

            // Aldicarb sulfone is the first entry placed under groups[4]. That slot later holds
            // many of the sulfone-, sulfoxide-, desethyl-, desmethyl- and oxon-named rows, but the
            // group for each row is written by hand, not derived from the name.
            a = CreateASMSCompound("Aldicarb sulfone", groups[4], null, "C7H14N2O4S", "222.0674", "1646-88-4", "Sigma 33387 (aka Aldoxycarb)", null);
            CreateASMSIonDetails(aa, a, ma, 223, 148, 25, 10, 223, 86, 25, 14, 2.04, transMode);

            // Aldicarb sulfoxide and Butocarboxim sulfoxide get the same formula and numeric
            // string (C7H14N2O3S, 206.0725), and both open their runs at 207. These fields alone
            // therefore do not tell the two rows apart; the names and identifier strings do.
            a = CreateASMSCompound("Aldicarb sulfoxide", groups[4], null, "C7H14N2O3S", "206.0725", "1646-87-3", "Sigma 36784", null);
            CreateASMSIonDetails(aa, a, ma, 207, 89, 16, 14, 207, 132, 16, 10, 1.91, transMode);

            a = CreateASMSCompound("Ametryn", groups[3], null, "C9H17N5S", "227.1205", "834-12-8", "Sigma 45321", null);
            CreateASMSIonDetails(aa, a, ma, 228.1, 186.1, 32, 18, 228.1, 68.1, 32, 36, 4.88, transMode);

            a = CreateASMSCompound("Amidosulfuron", groups[3], null, "C9H15N5O7S2", "369.0413", "120923-37-7", "Sigma 33588", null);
            CreateASMSIonDetails(aa, a, ma, 370, 261, 22, 15, 370, 218, 22, 25, 4.95, transMode);

            a = CreateASMSCompound("Aminocarb", groups[0], null, "C11H16N2O2", "208.1212", "2032-59-9", "Sigma 45322", null);
            CreateASMSIonDetails(aa, a, ma, 209, 137, 24, 22, 209, 152, 24, 14, 1.63, transMode);

            // Amitraz is the first entry whose first group is groups[1]; Azobenzene, Benzoximate,
            // Bifenazate and others follow. It also has a trailing 0, like Acrinathrin.
            a = CreateASMSCompound("Amitraz", groups[1], null, "C19H23N3", "293.1892", "33089-61-1", "Sigma 45323", null);
            CreateASMSIonDetails(aa, a, ma, 294, 122, 25, 35, 294, 163, 25, 18, 0, transMode);

            // Amitrole has some of the smallest values in the method, with 85.1 opening both runs
            // and 43.4 in the second run. The gap to its numeric string 84.0436 is 1.0564.
            a = CreateASMSCompound("Amitrole", groups[3], null, "C2H4N4", "84.0436", "61-82-5", "Sigma 45324", null);
            CreateASMSIonDetails(aa, a, ma, 85.1, 57.3, 32, 12, 85.1, 43.4, 32, 15, 0.53, transMode);

            a = CreateASMSCompound("Anilazine", groups[2], null, "C9H5Cl3N4", "273.9580", "101-05-3", "Sigma 45325", null);
            CreateASMSIonDetails(aa, a, ma, 274.9, 153, 40, 26, 274.9, 178, 40, 24, 5.98, transMode);

            a = CreateASMSCompound("Anilofos", groups[3], null, "C13H19ClNO3PS2", "367.0233", "64249-01-0", "Sigma 37876", null);
            CreateASMSIonDetails(aa, a, ma, 367.9, 124.9, 24, 34, 367.9, 198.9, 24, 15, 6.57, transMode);

            a = CreateASMSCompound("Asulam", groups[3], null, "C8H10N2O4S", "230.0361", "3337-71-1", "Sigma 45329", null);
            CreateASMSIonDetails(aa, a, ma, 230.9, 155.9, 16, 12, 230.9, 92, 16, 22, 1.82, transMode);

            a = CreateASMSCompound("Atraton", groups[3], null, "C9H17N5O", "211.1433", "1610-17-9", "Sigma 36630 (aka Atrazine-methoxy)", null);
            CreateASMSIonDetails(aa, a, ma, 212, 170.1, 34, 18, 212, 100, 34, 28, 3.96, transMode);

            a = CreateASMSCompound("Atrazine", groups[3], null, "C8H14ClN5", "215.0938", "1912-24-9", "Sigma 45330", null);
            CreateASMSIonDetails(aa, a, ma, 216.1, 174.1, 33, 18, 216.1, 96.1, 33, 23, 5.2, transMode);

            // Atrazine above is under groups[3], while Atrazine-desethyl here and
            // Atrazine-desisopropyl below are under groups[4]. Related names can therefore sit in
            // different groups, and a new related row needs its group chosen explicitly.
            a = CreateASMSCompound("Atrazine-desethyl", groups[4], null, "C6H10ClN5", "187.0625", "6190-65-4", "Sigma 36629", null);
            CreateASMSIonDetails(aa, a, ma, 188, 146, 28, 16, 188, 78.9, 28, 26, 3.69, transMode);

            a = CreateASMSCompound("Atrazine-desisopropyl", groups[4], null, "C5H8ClN5", "173.0468", "1007-28-9", "Sigma 36628", null);
            CreateASMSIonDetails(aa, a, ma, 174, 96, 34, 18, 174, 78.9, 34, 18, 2.85, transMode);

            a = CreateASMSCompound("Azaconazole", groups[2], null, "C12H11Cl2N3O2", "299.0228", "60207-31-0", "Sigma 34045", null);
            CreateASMSIonDetails(aa, a, ma, 300, 159, 28, 28, 300, 231.1, 28, 18, 5.44, transMode);

            a = CreateASMSCompound("Azafenidin", groups[3], null, "C15H13Cl2N3O2", "337.0385", "68049-83-2", null, null);
            // Azafenidin passes null as its note and 0 as its trailing value, the same pairing
            // used by several rows that have no note.
            CreateASMSIonDetails(aa, a, ma, 338.1, 299.1, 50, 29, 338.1, 299.1, 50, 20, 0, transMode);

            a = CreateASMSCompound("Azamethiphos", groups[0], null, "C9H10ClN2O5PS", "323.9737", "35575-96-3", "Sigma 45331", null);
            CreateASMSIonDetails(aa, a, ma, 325, 111.9, 25, 35, 325, 138.9, 25, 24, 4.48, transMode);

            a = CreateASMSCompound("Azimsulfuron", groups[3], null, "C13H16N10O5S", "424.1026", "120162-55-2", null, null);
            CreateASMSIonDetails(aa, a, ma, 425, 182, 35, 20, 425, 139.1, 35, 40, 0, transMode);

            // Azinphos-ethyl and Azinphos-methyl both fill the two group slots with groups[0] and
            // groups[1], in that order.
            a = CreateASMSCompound("Azinphos-ethyl", groups[0], groups[1], "C12H16N3O3PS2", "345.0371", "2642-71-9", "Sigma 45332", null);
            CreateASMSIonDetails(aa, a, ma, 346, 132, 10, 16, 346, 77.1, 10, 36, 6.2, transMode);

            a = CreateASMSCompound("Azinphos-methyl", groups[0], groups[1], "C10H12N3O3PS2", "317.0058", "85-50-0", "Sigma 45333", null);
            CreateASMSIonDetails(aa, a, ma, 318, 160, 14, 8, 318, 261, 14, 8, 5.56, transMode);

            a = CreateASMSCompound("Aziprotryne", groups[3], null, "C7H11N7S", "225.0797", "4658-28-0", "Sigma 45334", null);
            CreateASMSIonDetails(aa, a, ma, 226, 156, 20, 16, 226, 68, 20, 30, 5.95, transMode);

            // Azobenzene uses groups[1] as its only group, with null in the second slot.
            a = CreateASMSCompound("Azobenzene", groups[1], null, "C12H10N2", "182.0844", "103-33-3", "Sigma 36689", null);
            CreateASMSIonDetails(aa, a, ma, 183, 76.9, 26, 18, 183, 51, 26, 40, 5.36, transMode);

            a = CreateASMSCompound("Azoxystrobin", groups[2], null, "C22H17N3O5", "403.1168", "131860-33-8", "Sigma 46160", null);
            CreateASMSIonDetails(aa, a, ma, 404, 372, 22, 15, 404, 329, 22, 30, 5.73, transMode);

            a = CreateASMSCompound("Benalaxyl", groups[2], null, "C20H23NO3", "325.1678", "71626-11-4", "Sigma 36760", null);
            CreateASMSIonDetails(aa, a, ma, 326.1, 148, 20, 20, 326.1, 91, 20, 34, 6.62, transMode);

            a = CreateASMSCompound("Benazolin", groups[3], null, "C9H6ClNO3S", "242.9757", "3813-05-6", "Sigma 33380", null);
            CreateASMSIonDetails(aa, a, ma, 243.9, 170, 16, 20, 243.9, 197.9, 16, 12, 4.53, transMode);

            a = CreateASMSCompound("Bendiocarb", groups[0], null, "C11H13NO4", "223.0845", "22781-23-3", "Sigma 45336", null);
            CreateASMSIonDetails(aa, a, ma, 224.1, 167, 20, 8, 224.1, 109, 20, 18, 4.62, transMode);

            a = CreateASMSCompound("Benfluralin", groups[3], null, "C13H16F3N3O4", "335.1093", "1861-40-1", "Sigma 45337", null);
            // Benfluralin combines a trailing 0 with the second value 57 in the first run, which
            // is smaller than 236 in the second run. The two runs are not kept in order of their
            // second values either.
            CreateASMSIonDetails(aa, a, ma, 336, 57, 28, 18, 336, 236, 28, 15, 0, transMode);

            a = CreateASMSCompound("Benfuracarb", groups[0], null, "C20H30N2O5S", "410.1875", "82560-54-1", "Sigma 45759", null);
            CreateASMSIonDetails(aa, a, ma, 411.1, 195, 17, 23, 411.1, 190, 17, 13, 7.07, transMode);

            a = CreateASMSCompound("Benfuresate", groups[3], null, "C12H16O4S", "256.0769", "68505-69-1", "Sigma 46088", null);
            CreateASMSIonDetails(aa, a, ma, 257, 163, 22, 12, 257, 121, 22, 22, 5.43, transMode);

            // Benomyl follows the single-group form under groups[2], with all descriptive strings
            // set and a nonzero trailing value (5.5).
            a = CreateASMSCompound("Benomyl", groups[2], null, "C14H18N4O3", "290.1379", "17804-35-2", "Sigma 45339", null);
            CreateASMSIonDetails(aa, a, ma, 291, 160, 16, 28, 291, 192, 16, 16, 5.5, transMode);

            a = CreateASMSCompound("Bensulfuron methyl", groups[3], null, "C16H18N4O7S", "410.0896", "83055-99-6", "Sigma 37897", null);
            CreateASMSIonDetails(aa, a, ma, 411.1, 149, 27, 22, 411.1, 182, 27, 20, 5.58, transMode);

            a = CreateASMSCompound("Bensulide", groups[3], null, "C14H24NO4PS3", "397.0605", "741-58-2", "Sigma 45340", null);
            CreateASMSIonDetails(aa, a, ma, 398, 157.9, 12, 24, 398, 313.9, 12, 10, 6.44, transMode);

            a = CreateASMSCompound("Bentazone", groups[3], null, "C10H12N2O2S", "240.0569", "25057-89-0", "Sigma 45341", null);
            CreateASMSIonDetails(aa, a, ma, 241.1, 199.1, 15, 12, 241.1, 107.2, 15, 26, 4.72, transMode);

            a = CreateASMSCompound("Benzofenap", groups[3], null, "C22H20Cl2N2O3", "430.0851", "82692-44-2", null, null);
            CreateASMSIonDetails(aa, a, ma, 431.1, 119, 40, 20, 431.1, 105, 40, 28, 0, transMode);

            a = CreateASMSCompound("Benzoximate", groups[1], null, "C18H18ClNO3", "363.0874", "29104-30-1", "Sigma 33397", null);
            CreateASMSIonDetails(aa, a, ma, 364, 199.1, 12, 8, 364, 105, 12, 26, 6.77, transMode);

            a = CreateASMSCompound("Benzthiazuron", groups[3], null, "C9H9N3OS", "207.0466", "1929-88-0", "Sigma 36563", null);
            CreateASMSIonDetails(aa, a, ma, 208, 151, 22, 16, 208, 109, 22, 36, 4.61, transMode);

            // Bifenazate has no note but a nonzero trailing value (6.13). A null note and a
            // trailing 0 are therefore not always paired.
            a = CreateASMSCompound("Bifenazate", groups[1], null, "C17H20N2O3", "300.1474", "149877-41-8", null, null);
            CreateASMSIonDetails(aa, a, ma, 301.1, 198, 10, 10, 301.1, 170, 10, 20, 6.13, transMode);

            a = CreateASMSCompound("Bifenox", groups[3], null, "C14H9Cl2NO5", "340.9858", "42576-02-3", "Sigma 45345 (wrong CE?)", null);
            CreateASMSIonDetails(aa, a, ma, 341.9, 303.9, 10, 10, 341.9, 188.9, 10, 22, 0, transMode);

            a = CreateASMSCompound("Bitertanol", groups[2], null, "C20H23N3O2", "337.1790", "55179-31-2", "Sigma 45349", null);
            CreateASMSIonDetails(aa, a, ma, 338.1, 70.1, 15, 8, 338.1, 99.1, 15, 16, 6.77, transMode);

            // The note for Boscalid carries an alias in parentheses after the catalogue text, the
            // same form used for Acetidone and Atraton.
            a = CreateASMSCompound("Boscalid", groups[2], null, "C18H12Cl2N2O", "342.0327", "188425-85-6", "Sigma 33875 (aka Nicobifen)", null);
            CreateASMSIonDetails(aa, a, ma, 342.9, 307, 35, 20, 342.9, 139.9, 35, 20, 5.9, transMode);

            a = CreateASMSCompound("Bromacil", groups[3], null, "C9H13BrN2O2", "260.0160", "314-40-9", "Sigma 45350", null);
            CreateASMSIonDetails(aa, a, ma, 261, 204.9, 16, 14, 261, 187.9, 16, 28, 4.58, transMode);

            a = CreateASMSCompound("Bromuconazole", groups[2], null, "C13H12BrCl2N3O", "374.9541", "116255-48-2", "Sigma 46094", null);
            CreateASMSIonDetails(aa, a, ma, 376, 158.9, 35, 35, 376, 70.1, 35, 25, 6.1, transMode);

            a = CreateASMSCompound("Bupirimate", groups[2], null, "C13H24N4O3S", "316.1569", "41483-43-6", "Sigma 45360", null);
            CreateASMSIonDetails(aa, a, ma, 317, 166, 34, 28, 317, 108, 34, 28, 5.88, transMode);

            a = CreateASMSCompound("Buprofezin", groups[0], null, "C16H23N3OS", "305.1562", "69327-76-0", "Sigma 37886", null);
            CreateASMSIonDetails(aa, a, ma, 306.1, 201, 25, 12, 306.1, 57.4, 25, 20, 6.96, transMode);

            a = CreateASMSCompound("Butachlor", groups[3], null, "C17H26ClNO2", "311.1652", "23184-66-9", "Sigma 37887", null);
            CreateASMSIonDetails(aa, a, ma, 312.2, 57.3, 20, 22, 312.2, 238.2, 20, 12, 7.17, transMode);

            // Butocarboxim shares Aldicarb's formula C7H14N2O2S and numeric string 190.0776 and
            // opens both runs at 213, which is 22.9224 above that string. Unlike the Aldicarb
            // entry, its note has no adduct remark.
            a = CreateASMSCompound("Butocarboxim", groups[0], null, "C7H14N2O2S", "190.0776", "34681-10-2", "Sigma 36121", null);
            CreateASMSIonDetails(aa, a, ma, 213, 75, 24, 15, 213, 156, 24, 10, 3.98, transMode);

            // Butocarboxim sulfoxide sits under groups[2], while Aldicarb sulfoxide with the same
            // formula sits under groups[4]. This again shows the group is set per row.
            a = CreateASMSCompound("Butocarboxim sulfoxide", groups[2], null, "C7H14N2O3S", "206.0725", "34681-24-8", "Sigma 45719", null);
            CreateASMSIonDetails(aa, a, ma, 207, 74.9, 17, 12, 207, 132, 17, 6, 1.83, transMode);

            // Butoxycarboxim and Aldicarb sulfone share C7H14N2O4S and 222.0674 and both open
            // their runs at 223, but they are placed in different groups.
            a = CreateASMSCompound("Butoxycarboxim", groups[0], null, "C7H14N2O4S", "222.0674", "34681-23-7", "Sigma 36122", null);
            CreateASMSIonDetails(aa, a, ma, 223, 106, 17, 10, 223, 166, 17, 7, 2.05, transMode);

            a = CreateASMSCompound("Butralin", groups[3], null, "C14H21N3O4", "295.1532", "33629-47-9", "Sigma 36528", null);
            CreateASMSIonDetails(aa, a, ma, 296.2, 164, 19, 5, 296.2, 132, 19, 11, 0, transMode);

            a = CreateASMSCompound("Buturon", groups[3], null, "C12H13ClN2O", "236.0716", "3766-60-7", "Sigma 36510", null);
            CreateASMSIonDetails(aa, a, ma, 237.1, 84.1, 26, 16, 237.1, 126, 26, 30, 5.33, transMode);

            a = CreateASMSCompound("Butylate", groups[3], null, "C11H23NOS", "217.1500", "2008-41-5", "Sigma 45363", null);
            CreateASMSIonDetails(aa, a, ma, 218.1, 57.2, 22, 17, 218.1, 156.1, 22, 10, 7.09, transMode);

            // Cadusafos is the first read of groups[6]. Any groups array with fewer than seven
            // elements throws IndexOutOfRangeException here, after every earlier pair has already
            // been created. It pairs groups[0] with groups[6] and passes null as its note.
            a = CreateASMSCompound("Cadusafos", groups[0], groups[6], "C10H23O2PS2", "270.0877", "95465-99-9", null, null);
            CreateASMSIonDetails(aa, a, ma, 271.1, 159, 22, 16, 271.1, 131, 22, 22, 6.88, transMode);

            a = CreateASMSCompound("Carbaryl", groups[0], null, "C12H11NO2", "201.0790", "63-25-2", "Sigma 45367", null);
            CreateASMSIonDetails(aa, a, ma, 202, 145, 22, 22, 202, 117, 22, 28, 4.86, transMode);

            a = CreateASMSCompound("Carbendazim", groups[2], null, "C9H9N3O2", "191.0695", "10605-21-7", "Sigma 45368", null);
            CreateASMSIonDetails(aa, a, ma, 192.1, 160.1, 27, 18, 192.1, 132.1, 27, 28, 2.2, transMode);

            a = CreateASMSCompound("Carbetamide", groups[3], null, "C12H16N2O3", "236.1161", "16118-49-3", "Sigma 45369", null);
            CreateASMSIonDetails(aa, a, ma, 237, 192, 14, 9, 237, 118, 14, 14, 4.32, transMode);

            a = CreateASMSCompound("Carbofuran", groups[0], null, "C12H15NO3", "221.1052", "1563-66-2", "Sigma 45370", null);
            CreateASMSIonDetails(aa, a, ma, 222.1, 165.1, 28, 16, 222.1, 123, 28, 16, 4.63, transMode);

            a = CreateASMSCompound("Carbofuran-3-hydroxy", groups[4], null, "C12H15NO4", "237.1001", "16655-82-6", "Sigma 37896", null);
            CreateASMSIonDetails(aa, a, ma, 238, 181, 28, 10, 238, 163, 28, 16, 3.4, transMode);

            a = CreateASMSCompound("Carbofuran-3-keto", groups[4], null, "C12H13NO4", "235.0845", "16709-30-1", "Sigma 37895", null);
            // The trailing value is the integer literal 4. The same position takes 5.41 and
            // similar decimals elsewhere, so 4 reaches the callee as 4.0. Cycloxydim (7), Dodine
            // (8) and Methoxyfenozide (6) use the same whole-number form.
            CreateASMSIonDetails(aa, a, ma, 236.2, 179.1, 18, 12, 236.2, 161.1, 18, 18, 4, transMode);

            a = CreateASMSCompound("Carbosulfan", groups[0], null, "C20H32N2O3S", "380.2134", "55285-14-8", "Sigma 34300", null);
            CreateASMSIonDetails(aa, a, ma, 381, 118, 34, 22, 381, 76, 34, 34, 7.89, transMode);

            a = CreateASMSCompound("Carboxin", groups[2], null, "C12H13NO2S", "235.0667", "5234-68-4", "Sigma 45371", null);
            CreateASMSIonDetails(aa, a, ma, 236, 143, 28, 16, 236, 87, 28, 22, 4.79, transMode);

            a = CreateASMSCompound("Carfentrazone-ethyl", groups[3], null, "C15H14Cl2F3N3O3", "411.0364", "128639-02-1", "Sigma 34079", null);
            CreateASMSIonDetails(aa, a, ma, 412, 346, 32, 24, 412, 266, 32, 18, 6.48, transMode);

            a = CreateASMSCompound("Carpropamid", groups[2], null, "C15H18Cl3NO", "333.0454", "104030-54-8", "Sigma 46135", null);
            CreateASMSIonDetails(aa, a, ma, 334, 138.9, 25, 18, 334, 103, 25, 40, 6.59, transMode);

            // Chinomethionate uses groups[1] as its first group and groups[2] as its second, the
            // only row with that pair, and ends with a trailing 0.
            a = CreateASMSCompound("Chinomethionate", groups[1], groups[2], "C10H6N2O2S2", "233.9922", "2439-01-2", "Sigma 45372", null);
            CreateASMSIonDetails(aa, a, ma, 234.9, 207, 22, 16, 234.9, 163, 22, 28, 0, transMode);

            a = CreateASMSCompound("Chlorbromuron", groups[3], null, "C9H10BrClN2O2", "291.9614", "13360-45-7", "Sigma 45377", null);
            CreateASMSIonDetails(aa, a, ma, 292.9, 203.9, 24, 18, 292.9, 182, 24, 16, 5.87, transMode);

            a = CreateASMSCompound("Chlorfenvinphos", groups[0], groups[1], "C12H14Cl3O4P", "357.9595", "470-90-6", "Sigma 36551", null);
            CreateASMSIonDetails(aa, a, ma, 358.9, 155, 22, 12, 358.9, 99, 22, 30, 6.65, transMode);

            a = CreateASMSCompound("Chlorfluazuron", groups[0], null, "C20H9Cl3F5N3O3", "538.9630", "71422-67-8", "Sigma 36530", null);
            CreateASMSIonDetails(aa, a, ma, 539.8, 158, 36, 20, 539.8, 382.9, 36, 20, 7.61, transMode);

            a = CreateASMSCompound("Chloridazon", groups[3], null, "C10H8ClNO3", "221.0356", "1698-60-8", "Sigma 45385", null);
            // Chloridazon passes 50 as the shared third value in both runs. The method puts no
            // range on these numbers; Fluridon further down uses 60.
            CreateASMSIonDetails(aa, a, ma, 222, 92, 50, 30, 222, 77, 50, 30, 3.43, transMode);

            a = CreateASMSCompound("Chlorimuron ethyl", groups[3], null, "C15H15ClN4O6S", "414.0401", "90982-32-4", "Sigma PS1081", null);
            CreateASMSIonDetails(aa, a, ma, 415.1, 186, 40, 15, 415.1, 83, 40, 40, 0, transMode);

            a = CreateASMSCompound("Chlormephos", groups[0], null, "C5H12ClO2PS2", "233.9705", "24934-91-6", "Sigma 45386", null);
            CreateASMSIonDetails(aa, a, ma, 235, 97, 18, 22, 235, 142.9, 16, 16, 0, transMode);

            a = CreateASMSCompound("Chloroxuron", groups[3], null, "C15H15ClN2O2", "290.0822", "1982-47-4", "Sigma 45389", null);
            CreateASMSIonDetails(aa, a, ma, 291.1, 72, 35, 25, 291.1, 164.1, 35, 15, 6.15, transMode);

            a = CreateASMSCompound("Chlorpropham", groups[3], null, "C10H12ClNO2", "213.0557", "101-21-3", "Sigma 45393", null);
            CreateASMSIonDetails(aa, a, ma, 214.1, 172, 12, 8, 214.1, 154, 12, 18, 6.01, transMode);

            a = CreateASMSCompound("Chlorpyrifos", groups[0], null, "C9H11Cl3NO3PS", "348.9263", "2921-88-2", "Sigma 45395", null);
            CreateASMSIonDetails(aa, a, ma, 349.9, 97, 30, 32, 349.9, 198, 30, 20, 7.35, transMode);

            a = CreateASMSCompound("Chlorpyriphos-methyl", groups[0], null, "C7H7Cl3NO3PS", "320.8950", "5598-13-0", "Sigma 45396", null);
            CreateASMSIonDetails(aa, a, ma, 321.8, 125, 28, 20, 321.8, 289.9, 28, 16, 6.87, transMode);

            a = CreateASMSCompound("Chlorsulfuron", groups[3], null, "C12H12ClN5O4S", "357.0299", "64902-72-3", "Sigma 34322", null);
            CreateASMSIonDetails(aa, a, ma, 358, 141, 24, 16, 358, 167, 24, 18, 4.93, transMode);

            a = CreateASMSCompound("Chlorthiophos", groups[0], null, "C11H15Cl2O3PS2", "359.9577", "60238-56-4", "Sigma 36126", null);
            CreateASMSIonDetails(aa, a, ma, 360.9, 154.9, 22, 12, 360.9, 98.9, 22, 30, 6.66, transMode);

            a = CreateASMSCompound("Chlortoluron", groups[3], null, "C10H13ClN2O", "212.0716", "15545-48-9", "Sigma 45400", null);
            CreateASMSIonDetails(aa, a, ma, 213, 72, 26, 18, 213, 46, 26, 16, 5.1, transMode);

            a = CreateASMSCompound("Chromafenozide", groups[0], null, "C24H30N2O3", "394.2256", "143807-66-3", null, null);
            CreateASMSIonDetails(aa, a, ma, 395.1, 175, 10, 22, 395.1, 339, 10, 10, 0, transMode);

            a = CreateASMSCompound("Cinidon-ethyl", groups[3], null, "C19H17Cl2NO4", "393.0535", "142891-20-1", "Sigma 46336", null);
            CreateASMSIonDetails(aa, a, ma, 394, 348, 28, 18, 394, 107, 28, 28, 7.18, transMode);

            a = CreateASMSCompound("Cinosulfuron", groups[3], null, "C18H19N5O7S", "413.1005", "94593-91-6", "Sigma 37893", null);
            CreateASMSIonDetails(aa, a, ma, 414, 183, 32, 16, 414, 157, 32, 24, 4.4, transMode);

            a = CreateASMSCompound("Clethodim", groups[3], null, "C17H26ClNO3S", "359.1322", "99129-21-2", "Sigma 34190", null);
            CreateASMSIonDetails(aa, a, ma, 360, 164, 26, 18, 360, 268.1, 26, 12, 7.02, transMode);

            a = CreateASMSCompound("Clodinafop", groups[3], null, "C14H11ClFNO4", "311.0361", "114420-56-3", null, null);
            CreateASMSIonDetails(aa, a, ma, 312, 265.8, 36, 16, 312, 238.2, 36, 24, 0, transMode);

            a = CreateASMSCompound("Clodinafop-propargyl", groups[3], null, "C17H13ClFNO4", "349.0517", "105512-06-9", "Sigma 46122", null);
            CreateASMSIonDetails(aa, a, ma, 350, 266, 30, 16, 350, 91, 30, 32, 6.47, transMode);

            // Clofencet is the first entry under groups[5]. Only Clofencet, Forchlorfuron and
            // Paclobutrazol use that slot, each as the sole group.
            a = CreateASMSCompound("Clofencet", groups[5], null, "C13H11ClN2O3", "278.0458", "129025-54-3", null, null);
            CreateASMSIonDetails(aa, a, ma, 279.1, 261.1, 40, 15, 279.1, 166, 40, 30, 0, transMode);

            a = CreateASMSCompound("Clofentezine", groups[1], null, "C14H8Cl2N4", "302.0126", "74115-24-5", "Sigma 36763", null);
            CreateASMSIonDetails(aa, a, ma, 303, 138, 22, 22, 303, 102, 22, 35, 6.67, transMode);

            a = CreateASMSCompound("Clomazone", groups[3], null, "C12H14ClNO2", "239.0713", "81777-89-1", "Sigma 46120", null);
            CreateASMSIonDetails(aa, a, ma, 240, 125, 26, 18, 240, 89, 26, 46, 5.6, transMode);

            a = CreateASMSCompound("Clomeprop", groups[3], null, "C16H15Cl2NO2", "323.0480", "84496-56-0", null, null);
            CreateASMSIonDetails(aa, a, ma, 324.1, 120.1, 35, 20, 324.1, 203.1, 35, 15, 0, transMode);

            a = CreateASMSCompound("Clopyralid", groups[3], null, "C6H3Cl2NO2", "190.9541", "1702-17-6", "Sigma 36758", null);
            CreateASMSIonDetails(aa, a, ma, 191.9, 173.9, 24, 10, 191.9, 145.9, 24, 20, 2.21, transMode);

            a = CreateASMSCompound("Cloquintocet-mexyl", groups[3], null, "C18H22ClNO3", "335.1288", "99607-70-2", "Sigma 46123", null);
            CreateASMSIonDetails(aa, a, ma, 336.1, 238, 24, 16, 336.1, 192, 24, 30, 7.22, transMode);

            a = CreateASMSCompound("Cloquintocet-methyl", groups[3], null, "C15H13ClFN5O5S", "429.0310", "147150-35-4", null, null);
            CreateASMSIonDetails(aa, a, ma, 430.1, 153, 30, 40, 430.1, 398.1, 30, 15, 0, transMode);

            a = CreateASMSCompound("Clothianidin", groups[0], null, "C6H8ClN5O2S", "249.0087", "210880-92-5", "Sigma 33589", null);
            CreateASMSIonDetails(aa, a, ma, 250, 169, 18, 12, 250, 132, 18, 18, 3.1, transMode);

            a = CreateASMSCompound("Coumaphos", groups[0], null, "C14H16ClO5PS", "362.0145", "56-72-4", "Sigma 45403", null);
            CreateASMSIonDetails(aa, a, ma, 363, 307, 26, 16, 363, 289, 26, 24, 6.6, transMode);

            // The note here is a bare alias in parentheses with no catalogue text before it.
            // Diamuron and DMSA use the same form, so code reading the note cannot assume it
            // starts with any fixed prefix.
            a = CreateASMSCompound("Cruformate", groups[0], null, "C12H19ClNO3P", "291.0791", "299-86-5", "(aka Ruefene)", null);
            CreateASMSIonDetails(aa, a, ma, 292, 108.1, 34, 28, 292, 236.1, 34, 18, 6.45, transMode);

            a = CreateASMSCompound("Cumyruron", groups[3], null, "C17H19ClN2O", "302.1186", "99485-76-4", null, null);
            CreateASMSIonDetails(aa, a, ma, 303.2, 185.1, 40, 15, 303.2, 125, 40, 30, 0, transMode);

            a = CreateASMSCompound("Cyanazine", groups[3], null, "C9H13ClN6", "240.0890", "21725-46-2", "Sigma 45407", null);
            CreateASMSIonDetails(aa, a, ma, 241, 214, 35, 17, 241, 96, 35, 25, 4.39, transMode);

            a = CreateASMSCompound("Cyanofenphos", groups[0], null, "C15H14NO2PS", "303.0483", "13067-93-1", "Sigma 45407", null);
            CreateASMSIonDetails(aa, a, ma, 304, 157, 28, 22, 304, 276, 28, 12, 6.57, transMode);

            a = CreateASMSCompound("Cyazofamid", groups[2], null, "C13H13ClN4O2S", "324.0448", "120116-88-3", "Sigma 33874", null);
            CreateASMSIonDetails(aa, a, ma, 325, 107.9, 20, 20, 325, 261, 20, 10, 6.3, transMode);

            a = CreateASMSCompound("Cycloate", groups[3], null, "C11H21NOS", "215.1344", "1134-23-2", "Sigma 45408", null);
            CreateASMSIonDetails(aa, a, ma, 216.1, 83.1, 26, 18, 216.1, 55.2, 26, 28, 6.91, transMode);

            a = CreateASMSCompound("Cyclosulfamuron", groups[3], null, "C17H19N5O6S", "421.1056", "136849-15-5", null, null);
            CreateASMSIonDetails(aa, a, ma, 422.2, 261.1, 40, 15, 422.2, 218.1, 40, 30, 0, transMode);

            a = CreateASMSCompound("Cycloxydim", groups[3], null, "C17H27NO3S", "325.1712", "101205-02-1", "Sigma 46071", null);
            // Cycloxydim's trailing value is the integer 7, another whole number in the double
            // position.
            CreateASMSIonDetails(aa, a, ma, 326, 280, 28, 16, 326, 180, 28, 22, 7, transMode);

            a = CreateASMSCompound("Cycluron", groups[3], null, "C11H22N2O", "198.1732", "2163-69-1", "Sigma 45409", null);
            CreateASMSIonDetails(aa, a, ma, 199, 89.1, 26, 14, 199, 69.2, 26, 22, 5.42, transMode);

            a = CreateASMSCompound("Cyflufenamid", groups[2], null, "C20H17F5N2O2", "412.1210", "180409-60-3", null, null);
            CreateASMSIonDetails(aa, a, ma, 413.2, 295.1, 30, 15, 413.2, 203, 30, 35, 6.73, transMode);

            a = CreateASMSCompound("Cymoxanil", groups[2], null, "C7H10N4O3", "198.0753", "57966-95-7", "Sigma 34326", null);
            CreateASMSIonDetails(aa, a, ma, 199, 128, 17, 8, 199, 111, 17, 18, 3.58, transMode);

            a = CreateASMSCompound("Cyproconazole", groups[2], null, "C15H18ClN3O", "291.1138", "94361-06-5", "Sigma 46068", null);
            CreateASMSIonDetails(aa, a, ma, 292.2, 70.2, 30, 18, 292.2, 125.1, 30, 24, 6.16, transMode);

            a = CreateASMSCompound("Cyprodinil", groups[2], null, "C14H15N3", "225.1266", "121552-61-2", "Sigma 34389", null);
            CreateASMSIonDetails(aa, a, ma, 226, 93, 50, 33, 226, 108, 50, 25, 5.9, transMode);

            a = CreateASMSCompound("Cypromazine", groups[0], null, "C6H10N6", "166.0967", "66215-27-8", "Sigma 45414", null);
            CreateASMSIonDetails(aa, a, ma, 167, 60.2, 32, 19, 167, 108.1, 32, 19, 1.1, transMode);

            a = CreateASMSCompound("Daminozide", groups[3], null, "C6H12N2O3", "160.0848", "1596-84-5", "Sigma 45418", null);
            // Daminozide's trailing value, 0.81, is among the smallest nonzero ones here, together
            // with Amitrole's 0.53 and Nicotine's 0.74.
            CreateASMSIonDetails(aa, a, ma, 161, 143, 18, 12, 161, 61, 18, 12, 0.81, transMode);

            a = CreateASMSCompound("Deltamethrin", groups[0], null, "C22H19Br2NO3", "502.9732", "52918-63-5", "Sigma 45423", null);
            // 505.9 is 2.9268 above the numeric string 502.9732, a wider gap than Acephate's
            // 1.0881. Adding one to the numeric string would not reproduce this row.
            CreateASMSIonDetails(aa, a, ma, 505.9, 280.9, 22, 12, 505.9, 93.2, 22, 46, 7.64, transMode);

            // Demeton O and Demeton S below get the same formula C8H18O3PS2, the same numeric
            // string 258.0513 and identical ion arguments from 259 through 5.64. Only the name,
            // identifier and note strings separate them, so a change to one row's numbers has to
            // be made deliberately in both if they are meant to stay equal.
            a = CreateASMSCompound("Demeton O", groups[0], groups[1], "C8H18O3PS2", "258.0513", "298-03-3", "Sigma 34205", null);
            CreateASMSIonDetails(aa, a, ma, 259, 89, 12, 10, 259, 61.1, 12, 33, 5.64, transMode);

            a = CreateASMSCompound("Demeton S", groups[0], groups[1], "C8H18O3PS2", "258.0513", "126-75-0", "Sigma PS662", null);
            CreateASMSIonDetails(aa, a, ma, 259, 89, 12, 10, 259, 61.1, 12, 33, 5.64, transMode);

            // Demeton-O-sulfoxide passes null for the identifier string as well as the note. Only
            // its name, group, formula and numeric string are set; DMSA further down also has a
            // null identifier.
            a = CreateASMSCompound("Demeton-O-sulfoxide", groups[4], null, "C8H19O4PS2", "274.0462", null, null, null);
            CreateASMSIonDetails(aa, a, ma, 275.1, 104.9, 20, 16, 275.1, 140.8, 20, 24, 5.85, transMode);

            a = CreateASMSCompound("Demeton-S-methyl", groups[0], null, "C6H15O3PS2", "230.0200", "919-86-8", "Sigma 45304", null);
            CreateASMSIonDetails(aa, a, ma, 231.1, 89.1, 10, 10, 231.1, 61.2, 10, 30, 4.68, transMode);

            // Demeton-S-methyl-sulfon is under groups[0], not groups[4], even though many
            // sulfone-named rows use groups[4]. The note here also carries an alias after the
            // catalogue text.
            a = CreateASMSCompound("Demeton-S-methyl-sulfon", groups[0], null, "C6H15O5PS2", "262.0099", "17040-19-6", "Sigma 45424 (aka Dioxydemeton-S-methyl)", null);
            CreateASMSIonDetails(aa, a, ma, 263, 169, 26, 17, 263, 121, 26, 17, 2.55, transMode);

            a = CreateASMSCompound("Desmedipham", groups[3], null, "C16H16N2O4", "300.1110", "13684-56-5", "Sigma 45426", null);
            CreateASMSIonDetails(aa, a, ma, 301, 182, 28, 10, 301, 136, 28, 22, 5.47, transMode);

            // Desmethyl-formamido-pirimicarb and Desmethyl-pirimicarb below are both under
            // groups[4], while Pirimicarb near the end is under groups[0].
            a = CreateASMSCompound("Desmethyl-formamido-pirimicarb", groups[4], null, "C11H16N4O3", "252.1222", "27218-04-8", "Sigma 33887", null);
            CreateASMSIonDetails(aa, a, ma, 253.1, 72, 24, 16, 253.1, 225.1, 24, 11, 4.57, transMode);

            a = CreateASMSCompound("Desmethyl-pirimicarb", groups[4], null, "C10H16N4O2", "224.1273", "30614-22-3", "Sigma 33886", null);
            CreateASMSIonDetails(aa, a, ma, 225.1, 72, 26, 20, 225.1, 168.1, 26, 16, 2.71, transMode);

            a = CreateASMSCompound("Desmetryn", groups[3], null, "C8H15N5S", "213.1048", "1014-69-3", "Sigma 45427", null);
            CreateASMSIonDetails(aa, a, ma, 214.1, 172.1, 32, 20, 214.1, 82.1, 32, 30, 4.26, transMode);

            a = CreateASMSCompound("Dialifos", groups[0], groups[1], "C14H17ClNO4PS2", "393.0025", "10311-84-9", "Sigma 36500", null);
            CreateASMSIonDetails(aa, a, ma, 394, 187, 12, 8, 394, 208, 12, 16, 6.82, transMode);

            a = CreateASMSCompound("Diallate", groups[3], null, "C10H17Cl2NOS", "269.0408", "2303-16-4", "Sigma 36501", null);
            CreateASMSIonDetails(aa, a, ma, 270.1, 86.1, 23, 15, 270.1, 128.1, 23, 11, 6.98, transMode);

            a = CreateASMSCompound("Diamuron", groups[3], null, "C17H20N2O", "268.1576", "42609-52-9", "(aka Dymuron)", null);
            CreateASMSIonDetails(aa, a, ma, 269.1, 151.1, 30, 10, 269.1, 91, 30, 40, 0, transMode);

            a = CreateASMSCompound("Diazinon", groups[0], null, "C12H21N2O3PS", "304.1011", "333-41-5", "Sigma 45428", null);
            CreateASMSIonDetails(aa, a, ma, 305.1, 169, 25, 22, 305.1, 96.9, 25, 35, 2.55, transMode);

            // Dibrom pairs groups[0] with groups[6], like Cadusafos, Ethoprophos, Oxamyl and
            // Phosphamidon.
            a = CreateASMSCompound("Dibrom", groups[0], groups[6], "C4H7Br2Cl2O4P", "377.7826", "300-76-5", "Sigma 45429", null);
            CreateASMSIonDetails(aa, a, ma, 378.7, 127, 18, 16, 378.7, 109, 18, 36, 5.45, transMode);

            a = CreateASMSCompound("Dichlofluanid", groups[2], null, "C9H11Cl2FN2O2S2", "331.9623", "1085-98-9", "Sigma 45433", null);
            CreateASMSIonDetails(aa, a, ma, 333, 123, 22, 24, 333, 224, 22, 10, 6.2, transMode);

            a = CreateASMSCompound("Dichlorvos", groups[0], groups[1], "C4H7Cl2O4P", "219.9459", "62-73-7", "Sigma 45441", null);
            CreateASMSIonDetails(aa, a, ma, 221, 109, 28, 22, 221, 79, 28, 34, 4.53, transMode);

            a = CreateASMSCompound("Diclobutrazol", groups[2], null, "C15H19Cl2N3O", "327.0905", "75736-33-3", "Sigma 36764", null);
            CreateASMSIonDetails(aa, a, ma, 328, 70, 28, 20, 328, 158.9, 28, 38, 6.52, transMode);

            a = CreateASMSCompound("Diclomezine", groups[2], null, "C11H8Cl2N2O", "254.0014", "62865-36-5", null, null);
            CreateASMSIonDetails(aa, a, ma, 255, 79.8, 52, 30, 255, 140.8, 52, 30, 0, transMode);

            a = CreateASMSCompound("Diclosulam", groups[3], null, "C13H10Cl2FN5O3S", "404.9865", "145701-21-9", "Sigma 33968", null);
            CreateASMSIonDetails(aa, a, ma, 406.1, 161, 40, 30, 406.1, 378, 40, 15, 0, transMode);

            a = CreateASMSCompound("Dicrotophos", groups[0], null, "C8H16NO5P", "237.0766", "141-66-2", "Sigma 45305", null);
            CreateASMSIonDetails(aa, a, ma, 238, 112, 22, 10, 238, 193, 22, 10, 2.97, transMode);

            a = CreateASMSCompound("Diethofencarb", groups[2], null, "C14H21NO4", "267.1471", "87130-20-9", "Sigma 34087", null);
            CreateASMSIonDetails(aa, a, ma, 268, 226, 22, 10, 268, 124, 22, 40, 5.71, transMode);

            a = CreateASMSCompound("Difenoconazole", groups[2], null, "C19H17Cl2N3O3", "405.0647", "119446-68-3", "Sigma 36531", null);
            CreateASMSIonDetails(aa, a, ma, 406, 251.1, 40, 25, 406, 111.1, 40, 60, 6.9, transMode);

            a = CreateASMSCompound("Difenoxuron", groups[3], null, "C16H18N2O3", "286.1317", "14214-32-5", "Sigma 45444", null);
            CreateASMSIonDetails(aa, a, ma, 287, 72, 32, 20, 287, 123, 32, 20, 5.38, transMode);

            a = CreateASMSCompound("Diflubenzuron", groups[0], null, "C14H9ClF2N2O2", "310.0321", "35367-38-5", "Sigma 45446", null);
            CreateASMSIonDetails(aa, a, ma, 311.1, 227, 26, 8, 311.1, 269, 26, 8, 6.39, transMode);

            a = CreateASMSCompound("Dimefuron", groups[3], null, "C15H19ClN4O3", "338.1146", "34205-21-5", "Sigma 36788", null);
            CreateASMSIonDetails(aa, a, ma, 339, 72, 36, 26, 339, 166.9, 36, 20, 5.6, transMode);

            a = CreateASMSCompound("Dimepiperate", groups[3], null, "C15H21NOS", "263.1344", "61432-55-1", "Sigma 33943", null);
            CreateASMSIonDetails(aa, a, ma, 264.1, 146, 8, 10, 264.1, 119, 8, 16, 6.95, transMode);

            a = CreateASMSCompound("Dimethaclor", groups[3], null, "C13H18ClNO2", "255.1026", "50563-36-5", "Sigma 45447", null);
            CreateASMSIonDetails(aa, a, ma, 256.2, 148.2, 23, 25, 256.2, 224.2, 23, 15, 5.5, transMode);

            a = CreateASMSCompound("Dimethametryn", groups[3], null, "C11H21N5S", "255.1518", "22936-75-0", "Sigma 45448", null);
            CreateASMSIonDetails(aa, a, ma, 256.1, 186.1, 36, 20, 256.1, 71, 36, 32, 5.92, transMode);

            a = CreateASMSCompound("Dimethenamid", groups[3], null, "C12H18ClNO2S", "275.0747", "87674-68-8", "Sigma 46385", null);
            CreateASMSIonDetails(aa, a, ma, 276, 244, 20, 14, 276, 168, 20, 26, 5.84, transMode);

            a = CreateASMSCompound("Dimethirimol", groups[2], null, "C11H19N3O", "209.1528", "5221-53-4", null, null);
            CreateASMSIonDetails(aa, a, ma, 210.1, 71.1, 40, 30, 210.1, 140, 40, 21, 3.57, transMode);

            a = CreateASMSCompound("Dimethoate", groups[0], groups[1], "C5H12NO3PS2", "228.9996", "60-51-5", "Sigma 45449", null);
            CreateASMSIonDetails(aa, a, ma, 230.1, 125, 18, 20, 230.1, 199, 18, 10, 3.32, transMode);

            a = CreateASMSCompound("Dimethomorph", groups[2], null, "C21H22ClNO4", "387.1237", "110488-70-5", "Sigma 46027", null);
            CreateASMSIonDetails(aa, a, ma, 388.1, 300.9, 35, 20, 388.1, 165, 35, 30, 6.03, transMode);

            a = CreateASMSCompound("Dimetilan", groups[0], null, "C10H16N4O3", "240.1222", "644-64-4", "Sigma 45450", null);
            CreateASMSIonDetails(aa, a, ma, 241.1, 72.2, 18, 16, 241.1, 196.1, 18, 10, 3.57, transMode);

            a = CreateASMSCompound("Dimoxystrobin", groups[2], null, "C19H22N2O3", "326.1630", "149961-52-4", "Sigma 33499", null);
            CreateASMSIonDetails(aa, a, ma, 327.1, 116.1, 24, 21, 327.1, 205.2, 24, 10, 6.47, transMode);

            a = CreateASMSCompound("Diniconazole", groups[2], null, "C15H17Cl2N3O", "325.0749", "70217-36-6", "Sigma 46049", null);
            CreateASMSIonDetails(aa, a, ma, 326.1, 70.2, 40, 25, 326.1, 159, 40, 34, 6.87, transMode);

            a = CreateASMSCompound("Dioxacarb", groups[0], null, "C11H13NO4", "223.0845", "6988-21-2", "Sigma 45454", null);
            CreateASMSIonDetails(aa, a, ma, 224.1, 123.1, 14, 16, 224.1, 167.1, 14, 8, 3.39, transMode);

            a = CreateASMSCompound("Diphenamid", groups[3], null, "C16H17NO", "239.1310", "957-51-7", "Sigma 45455", null);
            CreateASMSIonDetails(aa, a, ma, 240.1, 134.1, 30, 20, 240.1, 167.1, 30, 22, 5.47, transMode);

            a = CreateASMSCompound("Diphenylamine", groups[2], null, "C12H11N", "169.0891", "122-39-4", "Sigma 45456", null);
            CreateASMSIonDetails(aa, a, ma, 170, 93, 32, 24, 170, 92, 32, 18, 6.12, transMode);

            a = CreateASMSCompound("Disulfoton", groups[0], groups[1], "C8H19O2PS3", "274.0285", "298-04-4", "Sigma 45460", null);
            CreateASMSIonDetails(aa, a, ma, 274.9, 89, 10, 20, 274.9, 61.1, 10, 35, 6.8, transMode);

            a = CreateASMSCompound("Disulfoton-sulfone", groups[4], null, "C8H19O4PS3", "306.0183", "2497-06-5", "Sigma 45871", null);
            CreateASMSIonDetails(aa, a, ma, 307.1, 97.1, 18, 28, 307.1, 153.1, 18, 12, 5.16, transMode);

            a = CreateASMSCompound("Disulfoton-sulfoxide", groups[4], null, "C8H19O3PS3", "290.0234", "2497-07-6", "Sigma 45897", null);
            CreateASMSIonDetails(aa, a, ma, 291, 185, 18, 14, 291, 97, 18, 31, 5.08, transMode);

            a = CreateASMSCompound("Ditalimfos", groups[2], null, "C12H14NO4PS", "299.0381", "5131-24-8", "Sigma 45461", null);
            CreateASMSIonDetails(aa, a, ma, 300.1, 148.1, 18, 20, 300.1, 130.1, 18, 34, 6.13, transMode);

            a = CreateASMSCompound("Dithiopyr", groups[3], null, "C15H16F5NO2S2", "401.0543", "97886-45-8", null, null);
            CreateASMSIonDetails(aa, a, ma, 402, 354.1, 35, 18, 402, 248.1, 35, 34, 6.99, transMode);

            a = CreateASMSCompound("Diuron", groups[3], null, "C9H10Cl2N2O", "232.0170", "330-54-1", "Sigma 45463", null);
            CreateASMSIonDetails(aa, a, ma, 233, 72.1, 28, 18, 233, 46.3, 28, 14, 5.37, transMode);

            // DMSA passes null for the identifier string and puts only a parenthesised alias in
            // its note. DMST below has an identifier but a null note, so either field may be
            // absent independently.
            a = CreateASMSCompound("DMSA", groups[4], null, "C8H12N2O2S", "200.0619", null, "(aka dimethylphenylsulphamide)", null);
            CreateASMSIonDetails(aa, a, ma, 201, 92, 25, 17, 201, 137, 25, 9, 4.14, transMode);

            a = CreateASMSCompound("DMST", groups[4], null, "C9H14N2O2S", "214.0776", "66840-71-9", null, null);
            CreateASMSIonDetails(aa, a, ma, 215, 106, 20, 15, 215, 79.1, 20, 29, 4.79, transMode);

            a = CreateASMSCompound("Dodemorph", groups[2], null, "C18H35NO", "281.2719", "1593-77-7", "Sigma 45465", null);
            CreateASMSIonDetails(aa, a, ma, 282.1, 116, 34, 21, 282.1, 98, 34, 28, 5.22, transMode);

            a = CreateASMSCompound("Dodine", groups[2], null, "C15H33N3O2", "287.2573", "2439-10-3", "Sigma 45466", null);
            // Dodine passes the integer 8 as its trailing value and 50 as the fourth value of its
            // second run, one of the larger fourth values here.
            CreateASMSIonDetails(aa, a, ma, 288, 256, 34, 22, 288, 58, 34, 50, 8, transMode);

            a = CreateASMSCompound("Edifenphos", groups[2], null, "C14H15O2PS2", "310.0251", "17109-49-8", "Sigma 45467", null);
            CreateASMSIonDetails(aa, a, ma, 311, 109, 26, 32, 311, 111, 26, 26, 6.56, transMode);

            // Endothal uses 6 as the shared third value, the smallest in this method.
            a = CreateASMSCompound("Endothal", groups[3], null, "C8H10O5", "186.0528", "62059-43-2", "Sigma 35525", null);
            CreateASMSIonDetails(aa, a, ma, 187, 169, 6, 6, 187, 123, 6, 14, 1.75, transMode);

            a = CreateASMSCompound("EPN", groups[0], groups[1], "C14H14NO4PS", "323.0381", "2104-64-5", "Sigma 36503", null);
            CreateASMSIonDetails(aa, a, ma, 324, 157, 25, 25, 324, 296, 25, 14, 6.92, transMode);

            a = CreateASMSCompound("Epoxiconazole", groups[2], null, "C17H13ClFN3O", "329.0731", "106325-08-0", "Sigma 36848", null);
            CreateASMSIonDetails(aa, a, ma, 330, 121, 28, 22, 330, 101, 28, 50, 6.27, transMode);

            a = CreateASMSCompound("EPTC", groups[3], null, "C9H19NOS", "189.1187", "759-94-4", "Sigma 45469", null);
            CreateASMSIonDetails(aa, a, ma, 190, 128.1, 20, 11, 190, 86, 20, 15, 6.45, transMode);

            a = CreateASMSCompound("Esprocarb", groups[3], null, "C15H23NOS", "265.1500", "85785-20-2", "Sigma 33898", null);
            CreateASMSIonDetails(aa, a, ma, 266.1, 91, 24, 22, 266.1, 71, 24, 16, 7.19, transMode);

            a = CreateASMSCompound("Ethametsulfuron-methyl", groups[3], null, "C15H18N6O6S", "410.1009", "97780-06-8", null, null);
            CreateASMSIonDetails(aa, a, ma, 411.2, 168.1, 40, 30, 411.2, 196.1, 40, 15, 0, transMode);

            a = CreateASMSCompound("Ethidimuron", groups[3], null, "C7H12N4O3S2", "264.0351", "30043-49-3", "Sigma 45474", null);
            CreateASMSIonDetails(aa, a, ma, 265, 208.1, 28, 14, 265, 114, 28, 20, 3.14, transMode);

            a = CreateASMSCompound("Ethiofencarb", groups[0], null, "C11H15NO2S", "225.0824", "29973-13-5", "Sigma 45475", null);
            // In the Ethiofencarb row, 107 is the second value of both runs, so the two runs
            // differ only in their fourth values, 17 and 8.
            CreateASMSIonDetails(aa, a, ma, 226.1, 107, 19, 17, 226.1, 107, 19, 8, 4.98, transMode);

            a = CreateASMSCompound("Ethiofencarb sulfone", groups[4], null, "C11H15NO4S", "257.0722", "53380-23-7", "Sigma 45810", null);
            CreateASMSIonDetails(aa, a, ma, 258, 107, 22, 18, 258, 201.1, 22, 5, 2.98, transMode);

            a = CreateASMSCompound("Ethiofencarb sulfoxide", groups[4], null, "C11H15NO3S", "241.0773", "53380-22-6", "Sigma 45811", null);
            CreateASMSIonDetails(aa, a, ma, 242.1, 107, 22, 18, 242.1, 185.1, 22, 8, 3.08, transMode);

            // Ethion is placed under groups[1] alone, unlike most phosphorus-containing names such
            // as Chlorpyrifos or Diazinon, which are under groups[0]. Monocrotophos further down
            // is also under groups[1] alone.
            a = CreateASMSCompound("Ethion", groups[1], null, "C9H22O4P2S4", "383.9876", "563-12-2", "Sigma 45477", null);
            CreateASMSIonDetails(aa, a, ma, 384.9, 199.1, 19, 10, 384.9, 97, 19, 46, 5.22, transMode);

            a = CreateASMSCompound("Ethiprole", groups[0], null, "C13H9Cl2F3N4OS", "395.9826", "181587-01-9", "Sigma 33976", null);
            // Ethiprole opens both runs at 414.1, which is 18.1174 above its numeric string
            // 395.9826. Etofenprox, Famoxadone and Piperonyl butoxide show gaps near 18 as well.
            // The gap differs from row to row and is never derived in code.
            CreateASMSIonDetails(aa, a, ma, 414.1, 396.9, 15, 9, 414.1, 350.9, 15, 25, 5.87, transMode);

            a = CreateASMSCompound("Ethirimol", groups[2], null, "C11H19N3O", "209.1528", "23947-60-6", "Sigma 45478", null);
            CreateASMSIonDetails(aa, a, ma, 210.1, 140, 38, 22, 210.1, 98, 38, 28, 3.75, transMode);

            a = CreateASMSCompound("Ethofumesate", groups[3], null, "C13H18O5S", "286.0875", "26225-79-6", "Sigma 45479", null);
            CreateASMSIonDetails(aa, a, ma, 287.1, 121.1, 30, 15, 287.1, 259.1, 30, 10, 5.75, transMode);

            // Ethoprophos pairs groups[0] with groups[6], like Cadusafos and Dibrom above.
            a = CreateASMSCompound("Ethoprophos", groups[0], groups[6], "C8H19O2PS2", "242.0564", "13194-48-4", "Sigma 45306", null);
            CreateASMSIonDetails(aa, a, ma, 243.2, 97, 26, 31, 243.2, 131, 26, 20, 6.27, transMode);

            // Ethoxyquin pairs groups[2] with groups[3], the only row with that combination.
            a = CreateASMSCompound("Ethoxyquin", groups[2], groups[3], "C14H19NO", "217.1467", "91-53-2", "Sigma 45480", null);
            CreateASMSIonDetails(aa, a, ma, 218.2, 148.1, 40, 22, 218.2, 160.1, 40, 32, 4.8, transMode);

            a = CreateASMSCompound("Ethoxysulfuron", groups[3], null, "C15H18N4O7S", "398.0896", "126801-58-9", "Sigma 46300", null);
            CreateASMSIonDetails(aa, a, ma, 398.9, 261, 26, 16, 398.9, 218, 26, 24, 5.99, transMode);

            a = CreateASMSCompound("Etofenprox", groups[0], null, "C25H26O3", "376.2038", "80844-07-1", "Sigma 34094", null);
            // 394.3 is 18.0962 above the numeric string 376.2038, the same near-18 gap pattern as
            // Ethiprole.
            CreateASMSIonDetails(aa, a, ma, 394.3, 177, 20, 15, 394.3, 106.9, 20, 43, 7.97, transMode);

            a = CreateASMSCompound("Etrimfos", groups[0], null, "C10H17N2O4PS", "292.0647", "38260-54-7", "Sigma 45481", null);
            CreateASMSIonDetails(aa, a, ma, 293.1, 125.1, 32, 26, 293.1, 265.1, 32, 16, 6.58, transMode);

            a = CreateASMSCompound("Famoxadone", groups[2], null, "C22H18N2O4", "374.1267", "131807-57-3", "Sigma 33495", null);
            // 392.2 is 18.0733 above the numeric string 374.1267.
            CreateASMSIonDetails(aa, a, ma, 392.2, 331.1, 15, 10, 392.2, 238, 15, 20, 6.67, transMode);

            a = CreateASMSCompound("Famphur", groups[0], null, "C10H16NO5PS2", "325.0208", "52-85-7", "Sigma 34341", null);
            CreateASMSIonDetails(aa, a, ma, 326, 93, 26, 31, 326, 217, 26, 20, 5.19, transMode);

            a = CreateASMSCompound("Fenamidone", groups[2], null, "C17H17N3OS", "311.1092", "161326-34-7", "Sigma 33965", null);
            CreateASMSIonDetails(aa, a, ma, 312.1, 92, 25, 25, 312.1, 236.1, 25, 14, 5.84, transMode);

            // Fenamiphos uses groups[6] as its first and only group, while its sulphone and
            // sulphoxide rows below use groups[4]. Fosthiazate is the other row with groups[6] in
            // the first slot.
            a = CreateASMSCompound("Fenamiphos", groups[6], null, "C13H22NO3PS", "303.1058", "22224-92-6", "Sigma 45483", null);
            CreateASMSIonDetails(aa, a, ma, 304.1, 217.1, 30, 24, 304.1, 202.1, 30, 36, 6.39, transMode);

            a = CreateASMSCompound("Fenamiphos sulphone", groups[4], null, "C13H22NO5PS", "335.0956", "31972-44-8", "Sigma 46292", null);
            CreateASMSIonDetails(aa, a, ma, 336.1, 266.1, 28, 20, 336.1, 188.2, 28, 28, 4.83, transMode);

            a = CreateASMSCompound("Fenamiphos sulphoxide", groups[4], null, "C13H22NO4PS", "319.1007", "31972-43-7", "Sigma 46293", null);
            CreateASMSIonDetails(aa, a, ma, 320.1, 171.1, 36, 22, 320.1, 108, 36, 35, 4.84, transMode);

            a = CreateASMSCompound("Fenarimol", groups[2], null, "C17H12Cl2N2O", "330.0327", "60168-88-9", "Sigma 45484", null);
            CreateASMSIonDetails(aa, a, ma, 331, 268, 40, 22, 331, 81, 40, 34, 6.26, transMode);

            a = CreateASMSCompound("Fenazaquin", groups[1], null, "C20H22N2O", "306.1732", "120928-09-8", "Sigma 46087", null);
            CreateASMSIonDetails(aa, a, ma, 307.2, 57.2, 30, 25, 307.2, 161, 30, 19, 7.7, transMode);

            a = CreateASMSCompound("Fenazox", groups[0], null, "C12H10N2O", "198.0793", "495-48-7", "Sigma 45763", null);
            CreateASMSIonDetails(aa, a, ma, 199.1, 77.1, 22, 24, 199.1, 92.1, 22, 14, 6.68, transMode);

            a = CreateASMSCompound("Fenbuconazole", groups[2], null, "C19H17ClN4", "336.1142", "114369-43-6", "Sigma 46096", null);
            CreateASMSIonDetails(aa, a, ma, 337, 70.1, 32, 20, 337, 125, 32, 36, 6.37, transMode);

            a = CreateASMSCompound("Fenfuram", groups[2], null, "C12H11NO2", "201.0790", "24691-80-3", "Sigma 45486", null);
            CreateASMSIonDetails(aa, a, ma, 202.1, 109, 28, 20, 202.1, 83.1, 28, 14, 4.85, transMode);

            a = CreateASMSCompound("Fenhexamid", groups[2], null, "C14H17Cl2NO2", "301.0636", "126833-17-8", "Sigma 46278", null);
            CreateASMSIonDetails(aa, a, ma, 302.1, 97.2, 35, 22, 302.1, 55.3, 35, 38, 6.22, transMode);

            a = CreateASMSCompound("Fenitrothion", groups[0], null, "C9H12NO5PS", "277.0174", "122-14-5", "Sigma 45487", null);
            CreateASMSIonDetails(aa, a, ma, 278, 109.1, 32, 20, 278, 79.1, 32, 34, 6.06, transMode);

            a = CreateASMSCompound("Fenobucarb", groups[0], null, "C12H17NO2", "207.1259", "3766-81-2", "Sigma 45488", null);
            CreateASMSIonDetails(aa, a, ma, 208, 94.9, 16, 14, 208, 152, 16, 8, 5.72, transMode);

            // Fenoxaprop-ethyl has all descriptive strings set but still passes a trailing 0. A
            // trailing 0 is therefore not tied to a missing note.
            a = CreateASMSCompound("Fenoxaprop-ethyl", groups[3], null, "C18H16ClNO5", "361.0717", "66441-23-4", "Sigma 45518", null);
            CreateASMSIonDetails(aa, a, ma, 362.1, 288.1, 40, 20, 362.1, 121.1, 40, 25, 0, transMode);

            a = CreateASMSCompound("Fenoxycarb", groups[0], null, "C17H19NO4", "301.1314", "72490-01-8", "Sigma 34343", null);
            CreateASMSIonDetails(aa, a, ma, 302.1, 88, 22, 20, 302.1, 116.1, 22, 11, 6.45, transMode);

            a = CreateASMSCompound("Fenpiclonil", groups[2], null, "C11H6Cl2N2", "235.9908", "74738-17-3", "Sigma 36532", null);
            CreateASMSIonDetails(aa, a, ma, 236.9, 202, 38, 20, 236.9, 140, 38, 38, 5.66, transMode);

            a = CreateASMSCompound("Fenpropathrin", groups[0], null, "C22H23NO3", "349.1678", "39515-41-8", "Sigma 36767", null);
            CreateASMSIonDetails(aa, a, ma, 350.1, 125, 18, 14, 350.1, 97, 18, 34, 7.51, transMode);

            a = CreateASMSCompound("Fenpropidin", groups[2], null, "C19H31N", "273.2457", "67306-00-7", "Sigma 46017", null);
            CreateASMSIonDetails(aa, a, ma, 274.2, 147.1, 50, 28, 274.2, 86.1, 50, 28, 5.44, transMode);

            a = CreateASMSCompound("Fenpropimorph", groups[2], null, "C20H33NO", "303.2562", "67564-91-4", "Sigma 36772", null);
            CreateASMSIonDetails(aa, a, ma, 304.2, 147.1, 44, 28, 304.2, 57.2, 44, 30, 5.53, transMode);

            a = CreateASMSCompound("Fenpyroximat", groups[1], null, "C24H27N3O4", "421.2002", "111812-58-9", "Sigma 46137", null);
            CreateASMSIonDetails(aa, a, ma, 422.2, 366.1, 26, 15, 422.2, 138.1, 26, 32, 7.53, transMode);

            // Fensulfothion pairs groups[0] with groups[3], a combination seen only here.
            a = CreateASMSCompound("Fensulfothion", groups[0], groups[3], "C11H17O4PS2", "308.0306", "115-90-2", "Sigma 45307", null);
            CreateASMSIonDetails(aa, a, ma, 309, 157.1, 30, 25, 309, 173.1, 30, 22, 5.35, transMode);

            // Fensulfothion oxon, Fensulfothion oxon sulfone and Fensulfothion sulfone form a
            // block that each have a null note, sit under groups[4] and end with a trailing 0.
            a = CreateASMSCompound("Fensulfothion oxon", groups[4], null, "C11H17O5PS", "292.0534", "6552-21-2", null, null);
            CreateASMSIonDetails(aa, a, ma, 293, 237, 28, 19, 293, 265, 28, 14, 0, transMode);

            a = CreateASMSCompound("Fensulfothion oxon sulfone", groups[4], null, "C11H17O6PS", "308.0483", "6132-17-8", null, null);
            CreateASMSIonDetails(aa, a, ma, 309, 253, 27, 16, 309, 175, 27, 27, 0, transMode);

            a = CreateASMSCompound("Fensulfothion sulfone", groups[4], null, "C11H17O5PS2", "324.0255", "14255-72-2", null, null);
            CreateASMSIonDetails(aa, a, ma, 325, 269, 26, 16, 325, 297, 26, 11, 0, transMode);

            a = CreateASMSCompound("Fenthion", groups[0], null, "C10H15O3PS2", "278.0200", "55-38-9", "Sigma 36552", null);
            CreateASMSIonDetails(aa, a, ma, 279.1, 169.1, 30, 16, 279.1, 247.1, 30, 13, 6.57, transMode);

            a = CreateASMSCompound("Fenthion-sulfone", groups[4], null, "C10H15O5PS2", "310.0099", "3761-42-0", "Sigma 46023", null);
            CreateASMSIonDetails(aa, a, ma, 311, 125, 32, 22, 311, 109, 32, 28, 4.94, transMode);

            a = CreateASMSCompound("Fenthion-sulfoxide", groups[4], null, "C10H15O4PS2", "294.0149", "3761-41-9", "Sigma 37885", null);
            CreateASMSIonDetails(aa, a, ma, 295, 109, 32, 32, 295, 280, 32, 18, 4.82, transMode);

            a = CreateASMSCompound("Fenuron", groups[3], null, "C9H12N2O", "164.0950", "101-42-8", "Sigma 45494", null);
            CreateASMSIonDetails(aa, a, ma, 165, 71.9, 22, 16, 165, 45.9, 22, 14, 3.21, transMode);

            a = CreateASMSCompound("Ferimzone", groups[2], null, "C15H18N4", "254.1531", "89269-64-7", null, null);
            CreateASMSIonDetails(aa, a, ma, 255.2, 132.1, 40, 20, 255.2, 91, 40, 30, 0, transMode);

            a = CreateASMSCompound("Flamprop-isopropyl", groups[3], null, "C19H19ClFNO3", "363.1037", "52756-22-6", "Sigma 45497", null);
            CreateASMSIonDetails(aa, a, ma, 364, 105, 18, 20, 364, 77, 18, 56, 6.62, transMode);

            a = CreateASMSCompound("Flamprop-methyl", groups[3], null, "C17H15ClFNO3", "335.0724", "52756-25-9", "Sigma 45498", null);
            CreateASMSIonDetails(aa, a, ma, 336, 105, 18, 16, 336, 77, 18, 48, 6.09, transMode);

            a = CreateASMSCompound("Flazasulfuron", groups[3], null, "C13H12F3N5O5S", "407.0511", "104040-78-0", "Sigma 34052", null);
            CreateASMSIonDetails(aa, a, ma, 408.1, 181.9, 20, 20, 408.1, 138.9, 20, 44, 5.55, transMode);

            a = CreateASMSCompound("Florasulam", groups[3], null, "C12H8F3N5O3S", "359.0300", "145701-23-1", null, null);
            CreateASMSIonDetails(aa, a, ma, 360, 129, 34, 22, 360, 108.9, 34, 50, 6.62, transMode);

            a = CreateASMSCompound("Fluazafop-P-butyl", groups[3], null, "C19H20F3NO4", "383.1344", "79241-46-6", "Sigma 46276", null);
            CreateASMSIonDetails(aa, a, ma, 384.1, 282.1, 32, 22, 384.1, 328.1, 32, 16, 7.11, transMode);

            a = CreateASMSCompound("Fluazifop", groups[3], null, "C15H12F3NO4", "327.0718", "69335-91-7", "Sigma 36884", null);
            CreateASMSIonDetails(aa, a, ma, 328.1, 282.1, 40, 20, 328.1, 255.1, 40, 25, 5.91, transMode);

            a = CreateASMSCompound("Fluazinam", groups[2], null, "C13H4Cl2F6N4O4", "463.9514", "79622-59-6", "Sigma 46316", null);
            CreateASMSIonDetails(aa, a, ma, 464.8, 373, 26, 26, 464.8, 338.1, 26, 47, 5.74, transMode);

            // Flucycloxuron fills both group slots with groups[0] and groups[1] while passing null
            // as its note.
            a = CreateASMSCompound("Flucycloxuron", groups[0], groups[1], "C25H20ClF2N3O3", "483.1161", "113036-88-7", null, null);
            CreateASMSIonDetails(aa, a, ma, 484, 132.1, 18, 40, 484, 289.1, 18, 12, 7.42, transMode);

            a = CreateASMSCompound("Flucythrinate", groups[0], groups[1], "C26H23F2NO4", "451.1595", "70124-77-5", "Sigma 33496", null);
            CreateASMSIonDetails(aa, a, ma, 452.1, 412, 10, 7, 452.1, 157, 10, 36, 7.4, transMode);

            a = CreateASMSCompound("Fludioxonil", groups[2], null, "C12H6F2N2O2", "248.0397", "131341-86-1", "Sigma 46102", null);
            CreateASMSIonDetails(aa, a, ma, 249.1, 158.1, 10, 28, 249.1, 229.1, 10, 10, 5.9, transMode);

            a = CreateASMSCompound("Flurfenacet", groups[3], null, "C14H13F4N3O2S", "363.0665", "142459-58-3", "Sigma 46327", null);
            CreateASMSIonDetails(aa, a, ma, 364, 152.1, 16, 20, 364, 194.1, 16, 11, 6.22, transMode);

            a = CreateASMSCompound("Flufenoxuron", groups[0], groups[1], "C21H11ClF6N2O3", "488.0362", "101463-69-8", "Sigma 46069", null);
            CreateASMSIonDetails(aa, a, ma, 489.1, 158, 34, 22, 489.1, 141, 34, 46, 7.47, transMode);

            a = CreateASMSCompound("Flumetsulam", groups[3], null, "C12H9F2N5O2S", "325.0445", "98967-40-9", null, null);
            CreateASMSIonDetails(aa, a, ma, 326.1, 129, 40, 25, 326.1, 109, 40, 50, 0, transMode);

            a = CreateASMSCompound("Flumioxazin", groups[3], null, "C19H15FN2O4", "354.1016", "103361-09-7", null, null);
            CreateASMSIonDetails(aa, a, ma, 355, 326, 40, 22, 355, 298, 40, 28, 0, transMode);

            a = CreateASMSCompound("Flumethuron", groups[3], null, "C10H11F3N2O", "232.0823", "2164-17-2", "Sigma 45502", null);
            CreateASMSIonDetails(aa, a, ma, 233.2, 72.2, 28, 18, 233.2, 46.4, 28, 18, 5.02, transMode);

            a = CreateASMSCompound("Fluoxastrobin", groups[2], null, "C21H16ClFN4O5", "458.0793", "361377-29-9", "Sigma 33797", null);
            CreateASMSIonDetails(aa, a, ma, 459, 427, 30, 18, 459, 188, 30, 36, 6.19, transMode);

            a = CreateASMSCompound("Fluquinconazole", groups[2], null, "C16H8Cl2FN5O", "375.0090", "136426-54-5", "Sigma 46301", null);
            CreateASMSIonDetails(aa, a, ma, 376, 348.8, 40, 18, 376, 306.9, 40, 30, 6.17, transMode);

            a = CreateASMSCompound("Fluridon", groups[3], null, "C19H14F3NO", "329.1027", "59756-60-4", "Sigma 45511", null);
            // Fluridon uses 60 as the shared third value, the largest written here. The fourth
            // values, 30 and 40, both stay below it.
            CreateASMSIonDetails(aa, a, ma, 330.1, 310.2, 60, 30, 330.1, 259.2, 60, 40, 5.59, transMode);

            a = CreateASMSCompound("Fluroxypyr", groups[3], null, "C7H5Cl2FN2O3", "253.9661", "69377-81-7", "Sigma 45758", null);
            CreateASMSIonDetails(aa, a, ma, 254.9, 208.8, 22, 16, 254.9, 180.8, 22, 22, 4.42, transMode);

            a = CreateASMSCompound("Fluroxypyr-meptyl", groups[3], null, "C15H21Cl2FN2O3", "366.0913", "81406-37-3", "Sigma 36780", null);
            CreateASMSIonDetails(aa, a, ma, 367, 254.9, 15, 11, 367, 181, 15, 32, 7.44, transMode);

            a = CreateASMSCompound("Flurtamone", groups[3], null, "C18H14F3NO2", "333.0977", "96525-23-4", "Sigma 46286", null);
            CreateASMSIonDetails(aa, a, ma, 334, 247, 38, 27, 334, 178, 38, 45, 5.77, transMode);

            a = CreateASMSCompound("Flusilazole", groups[2], null, "C16H15F2N3Si", "315.1003", "85509-19-9", "Sigma 45753", null);
            CreateASMSIonDetails(aa, a, ma, 316, 247, 30, 18, 316, 165, 30, 28, 6.41, transMode);

            a = CreateASMSCompound("Flutolanil", groups[2], null, "C17H16F3NO2", "323.1133", "66332-96-5", "Sigma PS2057", null);
            CreateASMSIonDetails(aa, a, ma, 324.1, 262.1, 28, 18, 324.1, 65, 28, 40, 5.97, transMode);

            a = CreateASMSCompound("Flutriafol", groups[2], null, "C16H13F2N3O", "301.1027", "76674-21-0", "Sigma 34344", null);
            CreateASMSIonDetails(aa, a, ma, 302.1, 70.2, 26, 18, 302.1, 123.1, 26, 29, 5.24, transMode);

            a = CreateASMSCompound("Fluvalinate", groups[0], groups[1], "C26H22ClF3N2O3", "502.1271", "102851-06-9", "Sigma 46294", null);
            CreateASMSIonDetails(aa, a, ma, 503, 181.1, 18, 30, 503, 208.1, 18, 12, 0, transMode);

            a = CreateASMSCompound("Fonofos", groups[0], null, "C10H15OPS2", "246.0302", "944-22-9", "Sigma 45513", null);
            CreateASMSIonDetails(aa, a, ma, 247.1, 109, 18, 20, 247.1, 137, 18, 10, 6.6, transMode);

            a = CreateASMSCompound("Foramsulfuron", groups[3], null, "C17H20N6O7S", "452.1114", "173159-57-4", "Sigma 33977", null);
            CreateASMSIonDetails(aa, a, ma, 453, 182, 29, 22, 453, 272, 29, 14, 4.92, transMode);

            // Forchlorfuron is the second entry under groups[5], after Clofencet, and also ends
            // with a trailing 0.
            a = CreateASMSCompound("Forchlorfuron", groups[5], null, "C12H10ClN3O", "247.0512", "68157-60-8", "Sigma C2791", null);
            CreateASMSIonDetails(aa, a, ma, 248.1, 129, 30, 15, 248.1, 93, 30, 35, 0, transMode);

            a = CreateASMSCompound("Formetanate", groups[0], groups[1], "C11H15N3O2", "221.1164", "22259-30-9", "Sigma 45514", null);
            CreateASMSIonDetails(aa, a, ma, 222, 165, 24, 15, 222, 46, 24, 26, 1.63, transMode);

            // Fosthiazate uses groups[6] as its only group, as Fenamiphos does.
            a = CreateASMSCompound("Fosthiazate", groups[6], null, "C9H18NO3PS2", "283.0466", "98886-44-3", "Sigma 34099", null);
            CreateASMSIonDetails(aa, a, ma, 284, 228, 22, 10, 284, 104, 22, 22, 5.04, transMode);

            a = CreateASMSCompound("Fuberidazole", groups[2], null, "C11H8N2O", "184.0637", "3878-19-1", "Sigma 45515", null);
            CreateASMSIonDetails(aa, a, ma, 185, 157, 35, 22, 185, 156, 35, 27, 2.89, transMode);

            a = CreateASMSCompound("Furametpyr", groups[2], null, "C17H20ClN3O2", "333.1244", "123572-88-3", null, null);
            CreateASMSIonDetails(aa, a, ma, 334.2, 157, 30, 30, 334.2, 290.2, 30, 15, 0, transMode);

            a = CreateASMSCompound("Furathiocarb", groups[0], null, "C18H26N2O5S", "382.1562", "65907-30-4", "Sigma 45517", null);
            CreateASMSIonDetails(aa, a, ma, 383.2, 194.9, 25, 18, 383.2, 252, 25, 12, 7.13, transMode);

            a = CreateASMSCompound("Furmecyclox", groups[2], null, "C14H21NO3", "251.1521", "60568-05-0", "Sigma 34347", null);
            CreateASMSIonDetails(aa, a, ma, 252.2, 170.1, 25, 14, 252.2, 110.1, 25, 22, 3.11, transMode);

            a = CreateASMSCompound("Halofenozide", groups[0], null, "C18H19ClN2O2", "330.1135", "112226-61-6", null, null);
            CreateASMSIonDetails(aa, a, ma, 331.1, 104.9, 10, 18, 331.1, 275, 10, 10, 5.85, transMode);

            a = CreateASMSCompound("Halosulfuron methyl", groups[3], null, "C13H15ClN6O7S", "434.0411", "100784-20-1", null, null);
            CreateASMSIonDetails(aa, a, ma, 435.1, 182.1, 30, 20, 435.1, 83, 30, 40, 6.25, transMode);

            a = CreateASMSCompound("Haloxyfop", groups[3], null, "C15H11ClF3NO4", "361.0329", "69806-34-4", "Sigma 45817", null);
            CreateASMSIonDetails(aa, a, ma, 362, 315.8, 30, 18, 362, 91, 30, 30, 6.6, transMode);

            a = CreateASMSCompound("Haloxyfop-2-ethoxyethyl", groups[3], null, "C19H19ClF3NO5", "433.0904", "87237-48-7", "Sigma 36778", null);
            CreateASMSIonDetails(aa, a, ma, 434, 91, 28, 34, 434, 316, 28, 20, 7.1, transMode);

            a = CreateASMSCompound("Haloxyfop-methyl", groups[3], null, "C16H13ClF3NO4", "375.0485", "69806-40-2", "Sigma 45820", null);
            CreateASMSIonDetails(aa, a, ma, 376, 91.1, 30, 32, 376, 316.1, 30, 18, 6.9, transMode);

            a = CreateASMSCompound("Heptenophos", groups[0], null, "C9H12ClO4P", "250.0162", "23560-59-0", "Sigma 45523", null);
            CreateASMSIonDetails(aa, a, ma, 251, 127, 20, 14, 251, 125, 20, 14, 5.43, transMode);

            a = CreateASMSCompound("Hexaconazole", groups[2], null, "C14H17Cl2N3O", "313.0749", "79983-71-4", "Sigma 34348", null);
            CreateASMSIonDetails(aa, a, ma, 314, 70.1, 34, 22, 314, 159, 34, 28, 6.74, transMode);

            a = CreateASMSCompound("Hexazinole", groups[3], null, "C12H20N4O2", "252.1586", "51235-04-2", "Sigma 36129", null);
            CreateASMSIonDetails(aa, a, ma, 253.1, 171.1, 29, 16, 253.1, 71, 29, 30, 4.66, transMode);

            a = CreateASMSCompound("Hexythiazox", groups[1], null, "C17H21ClN2O2S", "352.1012", "78587-05-0", "Sigma 33365", null);
            CreateASMSIonDetails(aa, a, ma, 353, 168.1, 24, 26, 353, 228.1, 24, 14, 7.37, transMode);

            a = CreateASMSCompound("Imazalil", groups[2], null, "C14H14Cl2N2O", "296.0483", "35554-44-0", "Sigma 36130", null);
            CreateASMSIonDetails(aa, a, ma, 297, 159, 34, 22, 297, 69, 34, 22, 5.03, transMode);

            a = CreateASMSCompound("Imazapyr", groups[3], null, "C13H15N3O3", "261.1113", "81334-34-1", "Sigma 37877", null);
            CreateASMSIonDetails(aa, a, ma, 262.2, 69.2, 32, 26, 262.2, 86.1, 32, 26, 3.1, transMode);

            a = CreateASMSCompound("Imazaquin", groups[3], null, "C17H17N3O3", "311.1270", "81335-37-7", "Sigma 37878", null);
            CreateASMSIonDetails(aa, a, ma, 312.2, 86.2, 34, 28, 312.2, 267.2, 34, 20, 4.64, transMode);

            a = CreateASMSCompound("Imazosulfuron", groups[3], null, "C14H13ClN6O5S", "412.0357", "122548-33-8", null, null);
            CreateASMSIonDetails(aa, a, ma, 413, 155.9, 10, 18, 413, 152.8, 10, 12, 0, transMode);

            a = CreateASMSCompound("Imidacloprid", groups[0], null, "C9H10ClN5O2", "255.0523", "138261-41-3", "Sigma 37894", null);
            CreateASMSIonDetails(aa, a, ma, 256.1, 175.1, 28, 20, 256.1, 209.1, 28, 15, 3.08, transMode);

            a = CreateASMSCompound("Indanofan", groups[3], null, "C20H17ClO3", "340.0866", "133220-30-1", null, null);
            CreateASMSIonDetails(aa, a, ma, 341.1, 186.9, 15, 12, 341.1, 174.9, 15, 14, 0, transMode);

            a = CreateASMSCompound("Indoxacarb", groups[0], null, "C22H17ClF3N3O7", "527.0707", "144171-61-9", "Sigma 33969", null);
            CreateASMSIonDetails(aa, a, ma, 528, 150, 28, 22, 528, 203, 28, 40, 6.91, transMode);

            a = CreateASMSCompound("Iodosulfuron methyl", groups[3], null, "C14H14IN5O6S", "492.9553", "144550-36-7", "Sigma 30317", null);
            // 508.1 is 15.1447 above the numeric string 492.9553, another gap that does not fit
            // the usual gap of about one.
            CreateASMSIonDetails(aa, a, ma, 508.1, 167.1, 25, 25, 508.1, 141.1, 25, 25, 5.58, transMode);

            a = CreateASMSCompound("Iprobenphos", groups[2], null, "C13H21O3PS", "288.0949", "26087-47-8", "Sigma 45814", null);
            CreateASMSIonDetails(aa, a, ma, 289, 91, 12, 20, 289, 205, 12, 10, 6.47, transMode);

            a = CreateASMSCompound("Iprodione", groups[2], null, "C13H13Cl2N3O3", "329.0334", "36734-19-7", "Sigma 36132", null);
            CreateASMSIonDetails(aa, a, ma, 330, 244.7, 15, 16, 330, 288, 15, 15, 6.4, transMode);

            a = CreateASMSCompound("Iprovalicarb", groups[2], null, "C18H28N2O3", "320.2100", "140923-17-7", "Sigma 33431", null);
            CreateASMSIonDetails(aa, a, ma, 321.1, 19.1, 22, 16, 321.1, 203.1, 22, 10, 6.15, transMode);

            a = CreateASMSCompound("Isazophos", groups[0], groups[1], "C9H17ClN3O3PS", "313.0417", "42509-80-8", "Sigma 36133", null);
            CreateASMSIonDetails(aa, a, ma, 314, 120, 20, 28, 314, 162.1, 20, 16, 6.1, transMode);

            a = CreateASMSCompound("Isocarbamide", groups[3], null, "C8H15N3O2", "185.1164", "30979-48-7", "Sigma 36134", null);
            CreateASMSIonDetails(aa, a, ma, 186.1, 87.1, 21, 16, 186.1, 130.1, 21, 12, 3.67, transMode);

            a = CreateASMSCompound("Isocarbofos", groups[0], null, "C11H16NO4PS", "289.0538", "24353-61-5", "Sigma 33857", null);
            CreateASMSIonDetails(aa, a, ma, 291.1, 121.1, 15, 30, 291.1, 231.1, 15, 13, 5.39, transMode);

            a = CreateASMSCompound("Isofenphos", groups[0], null, "C15H24NO4PS", "345.1164", "25311-71-1", "Sigma 36135", null);
            CreateASMSIonDetails(aa, a, ma, 346.1, 245.1, 10, 12, 346.1, 217, 10, 22, 6.75, transMode);

            a = CreateASMSCompound("Isomethiozin", groups[3], null, "C12H20N4OS", "268.1358", "57052-04-7", "Sigma 36136", null);
            CreateASMSIonDetails(aa, a, ma, 269.1, 200.1, 24, 15, 269.1, 172.1, 24, 22, 6.57, transMode);

            a = CreateASMSCompound("Isonoruron", groups[3], null, "C13H22N2O", "222.1732", "28805-78-9", "Sigma 33360", null);
            CreateASMSIonDetails(aa, a, ma, 223.1, 89.1, 28, 18, 223.1, 72.2, 28, 28, 5.76, transMode);

            a = CreateASMSCompound("Isoprocarb", groups[0], null, "C11H15NO2", "193.1103", "2631-40-5", "Sigma 45541", null);
            CreateASMSIonDetails(aa, a, ma, 194.1, 95.1, 18, 14, 194.1, 137.1, 18, 8, 5.22, transMode);

            a = CreateASMSCompound("Isopropalin", groups[3], null, "C15H23N3O4", "309.1689", "33820-53-0", "Sigma 36505", null);
            CreateASMSIonDetails(aa, a, ma, 310.2, 226.2, 28, 19, 310.2, 268.2, 28, 15, 7.65, transMode);

            // Isoprothiolane pairs groups[0] with groups[2], the only row with that pair, and has
            // a null note.
            a = CreateASMSCompound("Isoprothiolane", groups[0], groups[2], "C12H18O4S2", "290.0647", "50512-35-1", null, null);
            CreateASMSIonDetails(aa, a, ma, 291.1, 188.8, 20, 22, 291.1, 230.9, 20, 12, 5.99, transMode);

            a = CreateASMSCompound("Isoproturon", groups[3], null, "C12H18N2O", "206.1419", "34123-59-6", "Sigma 36137", null);
            CreateASMSIonDetails(aa, a, ma, 207, 72, 34, 22, 207, 47, 34, 16, 5.32, transMode);

            a = CreateASMSCompound("Isoxaben", groups[3], null, "C18H24N2O4", "332.1736", "82558-50-7", "Sigma 36138", null);
            CreateASMSIonDetails(aa, a, ma, 333.1, 165.1, 25, 18, 333.1, 107.1, 25, 58, 5.93, transMode);

            a = CreateASMSCompound("Isoxaflutole", groups[3], null, "C15H12F3NO4S", "359.0439", "141112-29-0", "Sigma 46437", null);
            CreateASMSIonDetails(aa, a, ma, 360, 250.9, 25, 14, 360, 250.9, 25, 40, 5.35, transMode);

            a = CreateASMSCompound("Isoxathion", groups[0], null, "C13H16NO4PS", "313.0538", "18854-01-8", null, null);
            CreateASMSIonDetails(aa, a, ma, 314.1, 104.9, 25, 14, 314.1, 96.9, 25, 35, 6.74, transMode);

            a = CreateASMSCompound("Kresoxim-methyl", groups[2], null, "C18H19NO4", "313.1314", "143390-89-0", "Sigma 37899", null);
            CreateASMSIonDetails(aa, a, ma, 314.1, 116, 18, 12, 314.1, 206, 18, 7, 6.5, transMode);

            a = CreateASMSCompound("Lenacil", groups[3], null, "C13H18N2O2", "234.1368", "2164-08-1", "Sigma 36140", null);
            CreateASMSIonDetails(aa, a, ma, 235.2, 153.1, 21, 16, 235.2, 136.1, 21, 32, 5.29, transMode);

            a = CreateASMSCompound("Linuron", groups[3], null, "C9H10Cl2N2O2", "248.0119", "330-55-2", "Sigma 36141", null);
            CreateASMSIonDetails(aa, a, ma, 249.1, 160.1, 25, 18, 249.1, 181.1, 25, 16, 5.75, transMode);

            a = CreateASMSCompound("Malaoxon", groups[0], groups[1], "C10H19O7PS", "314.0589", "1634-78-2", "Sigma 36142", null);
            CreateASMSIonDetails(aa, a, ma, 315, 98.9, 18, 24, 315, 127, 18, 12, 4.7, transMode);

            a = CreateASMSCompound("Malathion", groups[0], groups[1], "C10H19O6PS2", "330.0361", "121-75-5", "Sigma 36143", null);
            CreateASMSIonDetails(aa, a, ma, 331, 127, 14, 12, 331, 99, 14, 24, 5.95, transMode);

            a = CreateASMSCompound("Mecarbam", groups[0], groups[1], "C10H20NO5PS2", "329.0521", "2595-54-2", "Sigma 36515", null);
            CreateASMSIonDetails(aa, a, ma, 330, 227.1, 15, 8, 330, 97, 15, 35, 6.22, transMode);

            a = CreateASMSCompound("Mefenacet", groups[3], null, "C16H14N2O2S", "298.0776", "73250-68-7", "Sigma 36150", null);
            CreateASMSIonDetails(aa, a, ma, 299, 148, 19, 15, 299, 120, 19, 25, 6.09, transMode);

            a = CreateASMSCompound("Mepanipyrim", groups[2], null, "C14H13N3", "223.1109", "110235-47-7", "Sigma 33970", null);
            CreateASMSIonDetails(aa, a, ma, 224.1, 106, 40, 25, 224.1, 77, 40, 40, 6.12, transMode);

            a = CreateASMSCompound("Mephosfolan", groups[0], null, "C8H16NO3PS2", "269.0309", "950-10-7", "Sigma 34352", null);
            CreateASMSIonDetails(aa, a, ma, 270.1, 140, 28, 24, 270.1, 75.1, 28, 22, 4.55, transMode);

            a = CreateASMSCompound("Mepronil", groups[2], null, "C17H19NO2", "269.1416", "55814-41-0", "Sigma 33361", null);
            CreateASMSIonDetails(aa, a, ma, 270.1, 119, 30, 28, 270.1, 91, 30, 44, 5.98, transMode);

            a = CreateASMSCompound("Mesosulfuron-methyl", groups[3], null, "C17H21N5O9S2", "503.0781", "208465-21-8", "Sigma 34178", null);
            CreateASMSIonDetails(aa, a, ma, 504, 182, 32, 24, 504, 82.9, 32, 60, 5.23, transMode);

            a = CreateASMSCompound("Mesotrione", groups[3], null, "C14H13NO7S", "339.0413", "104206-82-8", "Sigma 33855", null);
            CreateASMSIonDetails(aa, a, ma, 340, 104, 28, 32, 340, 228, 28, 18, 4.03, transMode);

            a = CreateASMSCompound("Metalaxyl", groups[2], null, "C15H21NO4", "279.1471", "57837-19-1", "Sigma 36153", null);
            CreateASMSIonDetails(aa, a, ma, 280.1, 220.1, 20, 13, 280.1, 192.1, 20, 17, 5.35, transMode);

            a = CreateASMSCompound("Metamitron", groups[3], null, "C10H10N4O", "202.0855", "41394-05-2", "Sigma 36154", null);
            CreateASMSIonDetails(aa, a, ma, 203.1, 175.1, 28, 16, 203.1, 104, 28, 22, 3.25, transMode);

            a = CreateASMSCompound("Metazachlor", groups[3], null, "C14H16ClN3O", "277.0982", "67129-08-2", "Sigma 36155", null);
            CreateASMSIonDetails(aa, a, ma, 278, 134.1, 16, 22, 278, 210, 16, 10, 5.27, transMode);

            a = CreateASMSCompound("Metconazole", groups[2], null, "C17H22ClN3O", "319.1451", "125116-23-6", "Sigma 37909", null);
            CreateASMSIonDetails(aa, a, ma, 320.1, 70, 32, 22, 320.1, 125, 32, 36, 6.75, transMode);

            a = CreateASMSCompound("Methabenzthiazuron", groups[3], null, "C10H11N3OS", "221.0623", "18691-97-9", "Sigma 36156", null);
            CreateASMSIonDetails(aa, a, ma, 222, 165, 24, 16, 222, 150, 24, 32, 5.22, transMode);

            a = CreateASMSCompound("Methacrifos", groups[0], groups[1], "C7H13O5PS", "240.0221", "62610-77-9", "Sigma 45569", null);
            CreateASMSIonDetails(aa, a, ma, 241.1, 125, 14, 20, 241.1, 209.1, 14, 8, 5.47, transMode);

            a = CreateASMSCompound("Methamidophos", groups[0], groups[1], "C2H8NO2PS", "141.0013", "10265-92-6", "Sigma 33395", null);
            CreateASMSIonDetails(aa, a, ma, 142, 93.9, 22, 13, 142, 124.9, 22, 13, 1.14, transMode);

            a = CreateASMSCompound("Methfuroxam", groups[2], null, "C14H15NO2", "229.1103", "28730-17-8", "Sigma 36157", null);
            CreateASMSIonDetails(aa, a, ma, 230, 137, 30, 20, 230, 111, 30, 15, 5.53, transMode);

            a = CreateASMSCompound("Methidathion", groups[0], null, "C6H11N2O4PS3", "301.9619", "950-37-8", "Sigma 36158", null);
            CreateASMSIonDetails(aa, a, ma, 303, 85.1, 12, 20, 303, 145, 12, 10, 5.45, transMode);

            // The note for Methiocarb holds a catalogue code followed by an alternative name in
            // parentheses.
            a = CreateASMSCompound("Methiocarb", groups[0], groups[1], "C11H15NO2S", "225.0824", "2032-65-7", "Sigma PS543 (Mercaptodimethur)", null);
            CreateASMSIonDetails(aa, a, ma, 226, 121, 22, 22, 226, 169, 22, 10, 5.83, transMode);

            a = CreateASMSCompound("Methiocarb sulfone", groups[4], null, "C11H15NO4S", "257.0722", "2179-25-1", "Sigma MET543A", null);
            CreateASMSIonDetails(aa, a, ma, 258.1, 122.1, 25, 19, 258.1, 107.1, 25, 38, 3.59, transMode);

            a = CreateASMSCompound("Methiocarb sulfoxide", groups[4], null, "C11H15NO3S", "241.0773", "2635-10-1", "Sigma 34177", null);
            CreateASMSIonDetails(aa, a, ma, 242, 185, 20, 14, 242, 122, 20, 28, 3.27, transMode);

            // Methomyl and Oxamyl-oxime share C5H10N2O2S and 162.0463, but their ion values differ
            // slightly: 163 here against 162.9 there.
            a = CreateASMSCompound("Methomyl", groups[0], null, "C5H10N2O2S", "162.0463", "16752-77-5", "Sigma 36159", null);
            CreateASMSIonDetails(aa, a, ma, 163, 88, 20, 10, 163, 106, 20, 10, 2.34, transMode);

            a = CreateASMSCompound("Methoprotryne", groups[3], null, "C11H21N5OS", "271.1467", "841-06-5", "Sigma 36160", null);
            CreateASMSIonDetails(aa, a, ma, 272.2, 170.2, 34, 28, 272.2, 198.2, 34, 22, 4.93, transMode);

            // Methoxyfenozide passes the integer 6 as its trailing value and has a null note.
            a = CreateASMSCompound("Methoxyfenozide", groups[0], null, "C22H28N2O", "368.2100", "161050-58-4", null, null);
            CreateASMSIonDetails(aa, a, ma, 369.1, 149.1, 28, 18, 369.1, 313.2, 28, 8, 6, transMode);

            a = CreateASMSCompound("Metobromuron", groups[3], null, "C9H11BrN2O2", "258.0004", "3060-89-7", "Sigma 36162", null);
            CreateASMSIonDetails(aa, a, ma, 259.1, 170, 25, 20, 259.1, 148.1, 25, 15, 5.14, transMode);

            a = CreateASMSCompound("Metolachlor", groups[3], null, "C15H22ClNO2", "283.1339", "51218-45-2", "Sigma 36163", null);
            CreateASMSIonDetails(aa, a, ma, 284.1, 176.1, 20, 25, 284.1, 252.1, 20, 15, 6.33, transMode);

            a = CreateASMSCompound("Metolcarb", groups[0], null, "C9H11NO2", "165.0790", "1129-41-5", "Sigma 33370", null);
            CreateASMSIonDetails(aa, a, ma, 166, 109, 14, 12, 166, 94.1, 14, 27, 4.29, transMode);

            a = CreateASMSCompound("Metosulam", groups[3], null, "C14H13Cl2N5O4S", "417.0065", "139528-85-1", "Sigma 46317", null);
            CreateASMSIonDetails(aa, a, ma, 418, 175, 35, 28, 418, 140, 35, 52, 4.78, transMode);

            a = CreateASMSCompound("Metoxuron", groups[3], null, "C10H13ClN2O2", "228.0666", "19937-59-8", "Sigma 36164", null);
            CreateASMSIonDetails(aa, a, ma, 229, 72, 20, 18, 229, 155.9, 20, 25, 4.08, transMode);

            a = CreateASMSCompound("Metrafenone", groups[2], null, "C19H21BrO5", "408.0572", "220899-03-6", null, null);
            CreateASMSIonDetails(aa, a, ma, 409, 209.1, 22, 14, 409, 226.9, 22, 16, 6.81, transMode);

            a = CreateASMSCompound("Metribuzin", groups[3], null, "C8H14N4OS", "214.0888", "21087-64-9", "Sigma 36165", null);
            CreateASMSIonDetails(aa, a, ma, 215, 131, 35, 18, 215, 89, 35, 20, 4.53, transMode);

            a = CreateASMSCompound("Metsulfuron methyl", groups[3], null, "C14H15N5O6S", "381.0743", "74223-64-6", "Sigma 46432", null);
            CreateASMSIonDetails(aa, a, ma, 382, 167, 22, 16, 382, 198.9, 22, 22, 4.67, transMode);

            a = CreateASMSCompound("Mevinphos", groups[0], groups[1], "C7H13O6P", "224.0450", "7786-34-7", "Sigma 36166", null);
            CreateASMSIonDetails(aa, a, ma, 225.1, 127.1, 18, 15, 225.1, 193.1, 18, 8, 3.37, transMode);

            a = CreateASMSCompound("Molinate", groups[3], null, "C9H17NOS", "187.1031", "2212-67-1", "Sigma 36171", null);
            CreateASMSIonDetails(aa, a, ma, 188, 126, 20, 13, 188, 55, 20, 24, 6.04, transMode);

            // Monocrotophos is under groups[1] alone, like Ethion above.
            a = CreateASMSCompound("Monocrotophos", groups[1], null, "C7H14NO5P", "223.0610", "6923-22-4", "Sigma 46159", null);
            CreateASMSIonDetails(aa, a, ma, 224.1, 127.1, 20, 16, 224.1, 98.1, 20, 12, 2.71, transMode);

            a = CreateASMSCompound("Monolinuron", groups[3], null, "C9H11ClN2O2", "214.0509", "1746-81-2", "Sigma 45590", null);
            CreateASMSIonDetails(aa, a, ma, 215, 126, 28, 22, 215, 99, 28, 34, 4.93, transMode);

            a = CreateASMSCompound("Monuron", groups[3], null, "C9H11ClN2O", "198.0560", "150-68-5", "Sigma 36174", null);
            CreateASMSIonDetails(aa, a, ma, 199.1, 72.2, 25, 16, 199.1, 126, 25, 25, 4.37, transMode);

            a = CreateASMSCompound("Myclobutanil", groups[2], null, "C15H17ClN4", "288.1142", "88671-89-0", "Sigma 34360", null);
            CreateASMSIonDetails(aa, a, ma, 289.1, 70.2, 28, 18, 289.1, 125.1, 28, 32, 6.08, transMode);

            a = CreateASMSCompound("Naproanalide", groups[3], null, "C19H17NO2", "291.1259", "52570-16-8", null, null);
            CreateASMSIonDetails(aa, a, ma, 292.2, 171.1, 30, 15, 292.2, 120.1, 30, 25, 0, transMode);

            a = CreateASMSCompound("Napropamide", groups[3], null, "C17H21NO2", "271.1572", "15299-99-7", "Sigma 36175", null);
            CreateASMSIonDetails(aa, a, ma, 272.1, 129.1, 24, 16, 272.1, 71.1, 24, 18, 6.28, transMode);

            a = CreateASMSCompound("Naptalam", groups[3], null, "C18H13NO3", "291.0895", "132-66-1", "Sigma 33371", null);
            CreateASMSIonDetails(aa, a, ma, 292.1, 144.1, 14, 9, 292.1, 149.1, 14, 22, 4.69, transMode);

            a = CreateASMSCompound("Neburon", groups[3], null, "C12H16Cl2N2O", "274.0640", "555-37-3", "Sigma 36176", null);
            CreateASMSIonDetails(aa, a, ma, 275, 88, 26, 16, 275, 57, 26, 24, 6.48, transMode);

            a = CreateASMSCompound("Nicosulfuron", groups[3], null, "C15H16N6O6S", "410.1009", "111991-09-4", "Sigma 34210", null);
            CreateASMSIonDetails(aa, a, ma, 411, 182, 26, 22, 411, 106, 26, 32, 4.57, transMode);

            // Nicotine pairs a trailing value of 0.74 with groups[0] and a full set of descriptive
            // strings.
            a = CreateASMSCompound("Nicotine", groups[0], null, "C10H14N2", "162.1157", "54-11-5", "Sigma 36733", null);
            CreateASMSIonDetails(aa, a, ma, 163.1, 130.1, 30, 18, 163.1, 132.1, 30, 15, 0.74, transMode);

            a = CreateASMSCompound("Nitenpyram", groups[0], null, "C11H15ClN4O2", "270.0884", "150824-47-8", "Sigma 46077", null);
            CreateASMSIonDetails(aa, a, ma, 271.1, 125.9, 25, 25, 271.1, 224.9, 25, 12, 2.15, transMode);

            a = CreateASMSCompound("Nitralin", groups[3], null, "C13H19N3O6S", "345.0995", "4726-14-1", "Sigma 36178", null);
            CreateASMSIonDetails(aa, a, ma, 346.1, 304.1, 25, 16, 346.1, 262.1, 25, 20, 6.41, transMode);

            a = CreateASMSCompound("Novaluron", groups[0], null, "C17H9ClF8N2O4", "492.0123", "116714-46-6", null, null);
            CreateASMSIonDetails(aa, a, ma, 493, 158, 30, 19, 493, 141, 30, 35, 0, transMode);

            a = CreateASMSCompound("Nuarimol", groups[2], null, "C17H12ClFN2O", "314.0622", "63284-71-9", "Sigma 36180", null);
            CreateASMSIonDetails(aa, a, ma, 315, 81.1, 40, 28, 315, 252, 40, 22, 5.8, transMode);

            a = CreateASMSCompound("Ofurace", groups[2], null, "C14H16ClNO3", "281.0819", "58810-48-3", "Sigma 46143", null);
            CreateASMSIonDetails(aa, a, ma, 282, 254, 22, 12, 282, 160, 22, 24, 4.69, transMode);

            a = CreateASMSCompound("Omethoate", groups[0], groups[1], "C5H12NO4PS", "213.0225", "1113-02-6", "Sigma 36181", null);
            CreateASMSIonDetails(aa, a, ma, 214.1, 125.1, 20, 22, 214.1, 183.1, 20, 11, 1.76, transMode);

            a = CreateASMSCompound("Orbencarb", groups[3], null, "C12H16ClNOS", "257.0641", "34622-58-7", "Sigma 33362", null);
            CreateASMSIonDetails(aa, a, ma, 258, 125, 25, 22, 258, 99.8, 25, 12, 6.76, transMode);

            a = CreateASMSCompound("Oryzalin", groups[3], null, "C12H18N4O6S", "346.0947", "19044-88-3", "Sigma 36182", null);
            CreateASMSIonDetails(aa, a, ma, 347, 288, 25, 18, 347, 305.1, 25, 14, 6.29, transMode);

            a = CreateASMSCompound("Oxadixyl", groups[2], null, "C14H18N2O4", "278.1267", "77732-09-3", "Sigma 34365", null);
            CreateASMSIonDetails(aa, a, ma, 279, 219, 34, 10, 279, 132, 34, 34, 4.32, transMode);

            a = CreateASMSCompound("Oxamyl", groups[0], groups[6], "C7H13N3O3S", "219.0678", "23135-22-0", "Sigma 36184 (aka Thioxamyl)", null);
            // Oxamyl opens both runs at 237, which is 17.9322 above its numeric string 219.0678.
            // It pairs groups[0] with groups[6].
            CreateASMSIonDetails(aa, a, ma, 237, 72, 15, 10, 237, 90, 15, 10, 2.13, transMode);

            // Oxamyl-oxime is under groups[4], has a null note and ends with a trailing 0.
            a = CreateASMSCompound("Oxamyl-oxime", groups[4], null, "C5H10N2O2S", "162.0463", "30558-43-1", null, null);
            CreateASMSIonDetails(aa, a, ma, 162.9, 72, 20, 12, 162.9, 89.9, 20, 16, 0, transMode);

            a = CreateASMSCompound("Oxasulfuron", groups[3], null, "C17H18N4O6S", "406.0947", "144651-06-9", "Sigma 46416", null);
            CreateASMSIonDetails(aa, a, ma, 407, 150.1, 25, 20, 407, 107.1, 25, 50, 4.4, transMode);

            a = CreateASMSCompound("Oxaziclomefone", groups[3], null, "C20H19Cl2NO2", "375.0793", "153197-14-9", null, null);
            CreateASMSIonDetails(aa, a, ma, 376.1, 190.1, 30, 15, 376.1, 161.1, 30, 30, 0, transMode);

            a = CreateASMSCompound("Oxycarboxin", groups[2], null, "C12H13NO4S", "267.0565", "5259-88-1", "Sigma 36185", null);
            CreateASMSIonDetails(aa, a, ma, 268.1, 174.8, 20, 16, 268.1, 146.9, 20, 25, 5.8, transMode);

            // The note for Oxydemeton-methyl names a Demeton-S-methyl form as an alias. The
            // Demeton-S-methyl row itself is registered separately under groups[0], while this row
            // is under groups[4].
            a = CreateASMSCompound("Oxydemeton-methyl", groups[4], null, "C6H15O4PS2", "246.0149", "301-12-2", "Sigma PS641 (aka Demeton-S-methyl sulfoxide)", null);
            CreateASMSIonDetails(aa, a, ma, 247, 168.8, 20, 14, 247, 108.9, 20, 25, 2.35, transMode);

            // Paclobutrazol is the last row under groups[5].
            a = CreateASMSCompound("Paclobutrazol", groups[5], null, "C15H20ClN3O", "293.1295", "76738-62-0", "Sigma 46046", null);
            CreateASMSIonDetails(aa, a, ma, 294.1, 125.1, 30, 38, 294.1, 70.2, 30, 20, 5.95, transMode);

            a = CreateASMSCompound("Paraoxon-methyl", groups[4], null, "C8H10NO6P", "247.0246", "950-35-6", "Sigma 46192", null);
            CreateASMSIonDetails(aa, a, ma, 248, 90, 30, 25, 248, 202, 30, 19, 4.19, transMode);

            a = CreateASMSCompound("Parathion", groups[0], groups[1], "C10H14NO5PS", "291.033", "56-38-2", "Sigma 45607", null);
            CreateASMSIonDetails(aa, a, ma, 291.9, 236, 30, 14, 291.9, 110, 30, 33, 6.44, transMode);

            a = CreateASMSCompound("Parathion-methyl", groups[0], null, "C8H10NO5PS", "263.0017", "298-00-0", "Sigma 36187", null);
            CreateASMSIonDetails(aa, a, ma, 263.9, 109, 32, 22, 263.9, 79, 32, 36, 5.71, transMode);

            a = CreateASMSCompound("Pebulat", groups[3], null, "C10H21NOS", "203.1344", "1114-71-2", "Sigma 36188", null);
            CreateASMSIonDetails(aa, a, ma, 204.1, 57.2, 20, 16, 204.1, 128, 20, 11, 6.83, transMode);

            a = CreateASMSCompound("Penconazole", groups[2], null, "C13H15Cl2N3", "283.0643", "66246-88-6", "Sigma 36189", null);
            CreateASMSIonDetails(aa, a, ma, 284, 70.1, 28, 16, 284, 159, 28, 34, 6.58, transMode);

            a = CreateASMSCompound("Pencycuron", groups[2], null, "C19H21ClN2O", "328.1342", "66063-05-6", "Sigma 36190", null);
            CreateASMSIonDetails(aa, a, ma, 329.1, 125, 34, 40, 329.1, 125.1, 34, 22, 6.84, transMode);

            a = CreateASMSCompound("Pendimethalin", groups[3], null, "C13H19N3O4", "281.1376", "40487-42-1", "Sigma 36191", null);
            CreateASMSIonDetails(aa, a, ma, 282.2, 212.2, 15, 10, 282.2, 194.1, 15, 17, 7.4, transMode);

            a = CreateASMSCompound("Penoxsulam", groups[3], null, "C16H14F5N5O5S", "483.0636", "219714-96-2", null, null);
            CreateASMSIonDetails(aa, a, ma, 484.2, 195.1, 45, 30, 484.2, 164.1, 45, 40, 0, transMode);

            a = CreateASMSCompound("Pentoxazone", groups[3], null, "C17H17ClFNO4", "353.0830", "110956-75-7", null, null);
            CreateASMSIonDetails(aa, a, ma, 354, 285.9, 22, 14, 354, 185.9, 22, 26, 0, transMode);

            a = CreateASMSCompound("Phenmedipham", groups[3], null, "C16H16N2O4", "300.1110", "13684-63-4", "Sigma 36192", null);
            CreateASMSIonDetails(aa, a, ma, 301, 168, 28, 10, 301, 136, 28, 22, 5.57, transMode);

            a = CreateASMSCompound("Phenthoate", groups[0], null, "C12H17O4PS2", "320.0306", "2597-03-7", "Sigma 46079", null);
            CreateASMSIonDetails(aa, a, ma, 321, 163, 12, 12, 321, 135, 12, 20, 6.47, transMode);

            a = CreateASMSCompound("Phorate", groups[0], null, "C7H17O2PS3", "260.0128", "298-02-2", "Sigma 33388", null);
            CreateASMSIonDetails(aa, a, ma, 261, 75, 11, 12, 261, 97, 11, 32, 6.74, transMode);

            a = CreateASMSCompound("Phorate sulfone", groups[4], null, "C7H17O4PS3", "292.0027", "2588-04-7", "Sigma 46031", null);
            CreateASMSIonDetails(aa, a, ma, 293, 96.9, 18, 30, 293, 115, 18, 24, 5.2, transMode);

            a = CreateASMSCompound("Phorate sulfoxide", groups[4], null, "C7H17O3PS3", "276.0077", "2588-03-6", "Sigma 45762", null);
            CreateASMSIonDetails(aa, a, ma, 277, 96.9, 18, 32, 277, 143, 18, 20, 5.13, transMode);

            a = CreateASMSCompound("Phosalone", groups[0], groups[1], "C12H15ClNO4PS2", "366.9869", "2310-17-0", "Sigma 36194", null);
            CreateASMSIonDetails(aa, a, ma, 367.9, 181.9, 16, 14, 367.9, 110.9, 16, 42, 6.75, transMode);

            a = CreateASMSCompound("Phosfolan", groups[0], null, "C7H14NO3PS2", "255.0153", "947-02-4", "Sigma PS842", null);
            CreateASMSIonDetails(aa, a, ma, 256, 140, 20, 20, 256, 168, 20, 20, 4.03, transMode);

            a = CreateASMSCompound("Phosmet", groups[0], null, "C11H12NO4PS2", "316.9945", "732-11-6", "Sigma 36195", null);
            CreateASMSIonDetails(aa, a, ma, 318, 160, 22, 22, 318, 77, 22, 46, 4.22, transMode);

            a = CreateASMSCompound("Phosmet-oxon", groups[4], null, "C11H12NO5PS", "301.0174", "3735-33-9", "Sigma MET653A", null);
            // Phosmet-oxon has a note but ends with a trailing 0, while Phosmet above has 4.22.
            CreateASMSIonDetails(aa, a, ma, 302, 160, 22, 16, 302, 77, 22, 50, 0, transMode);

            // Phosphamidon is the last row that pairs groups[0] with groups[6].
            a = CreateASMSCompound("Phosphamidon", groups[0], groups[6], "C10H19ClNO5P", "299.0689", "13171-21-6", "Sigma 45622", null);
            CreateASMSIonDetails(aa, a, ma, 300.1, 174.1, 22, 14, 300.1, 127.1, 22, 25, 4.4, transMode);

            a = CreateASMSCompound("Phoxim", groups[0], null, "C12H15N2O3PS", "298.0541", "14816-18-3", "Sigma 36197", null);
            CreateASMSIonDetails(aa, a, ma, 299, 129, 16, 13, 299, 153, 16, 7, 6.69, transMode);

            a = CreateASMSCompound("Picloram", groups[3], null, "C6H3Cl3N2O2", "239.9260", "1918-02-1", "Sigma 36774", null);
            CreateASMSIonDetails(aa, a, ma, 241, 195, 20, 21, 241, 168, 20, 30, 2.79, transMode);

            a = CreateASMSCompound("Picolinafen", groups[3], null, "C19H12F4N2O2", "376.0835", "137641-05-5", "Sigma 37912", null);
            CreateASMSIonDetails(aa, a, ma, 377, 238, 32, 28, 377, 359, 32, 21, 7.19, transMode);

            a = CreateASMSCompound("Picoxystrobin", groups[2], null, "C18H16F3NO4", "367.1031", "117428-22-5", "Sigma 33658", null);
            CreateASMSIonDetails(aa, a, ma, 368, 145.1, 14, 22, 368, 205.1, 14, 10, 6.41, transMode);

            // Piperonyl butoxide is the only row that reads groups[7] and groups[8]. Reading
            // groups[8] is what makes nine elements the minimum length for groups. With exactly
            // eight elements, every earlier pair runs, and then this call throws
            // IndexOutOfRangeException.
            a = CreateASMSCompound("Piperonyl butoxide", groups[7], groups[8], "C19H30O5", "338.2093", "51-03-6", "Sigma 45626", null);
            // 356.3 is 18.0907 above the numeric string 338.2093, the same near-18 gap as
            // Ethiprole.
            CreateASMSIonDetails(aa, a, ma, 356.3, 176.9, 20, 11, 356.3, 119, 20, 37, 7.24, transMode);

            a = CreateASMSCompound("Piperophos", groups[3], null, "C14H28NO3PS2", "353.1248", "24151-93-7", "Sigma 46011", null);
            CreateASMSIonDetails(aa, a, ma, 354.1, 171, 25, 22, 354.1, 143, 25, 32, 6.89, transMode);

            // Pirimicarb opens both runs at 239.1, which is 0.957 above its numeric string
            // 238.1430.
            a = CreateASMSCompound("Pirimicarb", groups[0], null, "C11H18N4O2", "238.1430", "23103-98-2", "Sigma 45627", null);
            CreateASMSIonDetails(aa, a, ma, 239.1, 72, 28, 18, 239.1, 182.1, 28, 15, 3.55, transMode);

            // Pirimicarb-ethyl is the last pair. After its ion-details call, the method returns
            // without using a again and without returning anything.
            a = CreateASMSCompound("Pirimicarb-ethyl", groups[0], null, "C13H24N3O3PS", "333.1276", "23505-41-1", "Sigma 45628", null);
            // 334.1 is 0.9724 above the numeric string 333.1276, close to the gap seen for
            // Acephate.
            CreateASMSIonDetails(aa, a, ma, 334.1, 198.1, 36, 23, 334.1, 182.1, 36, 25, 7.09, transMode);
        }
        #endregion
    }
}
