/*
 * Converts a text file from one character encoding to another. The user picks an input path, an
 * output path and a code page for each side. Each drop-down list is bound to an array of CodePage
 * values, shows DisplayName and yields CodePageNum as its selected value. The lists start with the
 * short table of twelve entries, and either one can be swapped for the full table of 140 with its
 * "Show All Encodings" button. btnConvert_Click reads the two numbers back, turns them into
 * Encoding objects, and streams characters from a reader decoding with the first to a writer
 * encoding with the second.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace CodePageConverter
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because it assigns data sources to the two
            // combo boxes that InitializeComponent creates; called earlier, both fields would
            // still be null.
            InitializeCodePageLists();
        }

        /// <summary>
        /// A row for the combo boxes. WinForms data binding finds members through property
        /// descriptors, which see properties but not fields. So DisplayMember and ValueMember name
        /// the properties CodePageNum and DisplayName, not the public fields, and renaming either
        /// property breaks those string names silently.
        /// </summary>
        private struct CodePage
        {
            public int iCodePage;
            public string strName;
            public string strDisplayName;

            public int CodePageNum
            {
                get { return iCodePage; }
            }

            public string DisplayName
            {
                // Built on every read. For example (1252, "Windows-1252", "Western European
                // (Windows)") shows as "Windows-1252 - Western European (Windows)".
                get { return strName + " - " + strDisplayName; }
            }

            public CodePage(int i, string n, string d)
            {
                iCodePage = i;
                strName = n;
                strDisplayName = d;
            }
        }
        
        /// <summary>
        /// The array length is fixed at 140, and each index from 0 to 139 is assigned once, so
        /// adding an entry means raising the length as well, or the new assignment throws
        /// IndexOutOfRangeException. A slot left unassigned would stay a default struct with number
        /// 0 and the display text " - ". Entries are mostly in ascending number order, with 12000
        /// and 12001 appended at the end, and the drop-down shows them in array order. Only the
        /// number reaches Encoding.GetEncoding, so the name and description are display text only,
        /// and a repeated name does no harm to conversion.
        /// </summary>
        private CodePage[] ConstructCodePageArray()
        {
            CodePage[] r = new CodePage[140];
            r[0] = new CodePage(37, "IBM037", "IBM EBCDIC (US-Canada)");
            r[1] = new CodePage(437, "IBM437", "OEM United States");
            r[2] = new CodePage(500, "IBM500", "IBM EBCDIC (International)");
            r[3] = new CodePage(708, "ASMO-708", "Arabic (ASMO 708)");
            r[4] = new CodePage(720, "DOS-720", "Arabic (DOS)");
            r[5] = new CodePage(737, "ibm737", "Greek (DOS)");
            r[6] = new CodePage(775, "ibm775", "Baltic (DOS)");
            r[7] = new CodePage(850, "ibm850", "Western European (DOS)");
            r[8] = new CodePage(852, "ibm852", "Central European (DOS)");
            r[9] = new CodePage(855, "IBM855", "OEM Cyrillic");
            r[10] = new CodePage(857, "ibm857", "Turkish (DOS)");
            r[11] = new CodePage(858, "IBM00858", "OEM Multilingual Latin I");
            r[12] = new CodePage(860, "IBM860", "Portuguese (DOS)");
            r[13] = new CodePage(861, "ibm861", "Icelandic (DOS)");
            r[14] = new CodePage(862, "DOS-862", "Hebrew (DOS)");
            r[15] = new CodePage(863, "IBM863", "French Canadian (DOS)");
            r[16] = new CodePage(864, "IBM864", "Arabic (864)");
            r[17] = new CodePage(865, "IBM865", "Nordic (DOS)");
            r[18] = new CodePage(866, "cp866", "Cyrillic (DOS)");
            r[19] = new CodePage(869, "ibm869", "Greek, Modern (DOS)");
            r[20] = new CodePage(870, "IBM870", "IBM EBCDIC (Multilingual Latin-2)");
            r[21] = new CodePage(874, "windows-874", "Thai (Windows)");
            r[22] = new CodePage(875, "cp875", "IBM EBCDIC (Greek Modern)");
            r[23] = new CodePage(932, "shift_jis", "Japanese (Shift-JIS)");
            r[24] = new CodePage(936, "gb2312", "Chinese Simplified (GB2312)");
            r[25] = new CodePage(949, "ks_c_5601-1987", "Korean");
            r[26] = new CodePage(950, "big5", "Chinese Traditional (Big5)");
            r[27] = new CodePage(1026, "IBM1026", "IBM EBCDIC (Turkish Latin-5)");
            r[28] = new CodePage(1047, "IBM01047", "IBM Latin-1");
            r[29] = new CodePage(1140, "IBM01140", "IBM EBCDIC (US-Canada-Euro)");
            r[30] = new CodePage(1141, "IBM01141", "IBM EBCDIC (Germany-Euro)");
            r[31] = new CodePage(1142, "IBM01142", "IBM EBCDIC (Denmark-Norway-Euro)");
            r[32] = new CodePage(1143, "IBM01143", "IBM EBCDIC (Finland-Sweden-Euro)");
            r[33] = new CodePage(1144, "IBM01144", "IBM EBCDIC (Italy-Euro)");
            r[34] = new CodePage(1145, "IBM01145", "IBM EBCDIC (Spain-Euro)");
            r[35] = new CodePage(1146, "IBM01146", "IBM EBCDIC (UK-Euro)");
            r[36] = new CodePage(1147, "IBM01147", "IBM EBCDIC (France-Euro)");
            r[37] = new CodePage(1148, "IBM01148", "IBM EBCDIC (International-Euro)");
            r[38] = new CodePage(1149, "IBM01149", "IBM EBCDIC (Icelandic-Euro)");
            r[39] = new CodePage(1200, "utf-16", "Unicode");
            r[40] = new CodePage(1201, "unicodeFFFE", "Unicode (Big-Endian)");
            r[41] = new CodePage(1250, "windows-1250", "Central European (Windows)");
            r[42] = new CodePage(1251, "windows-1251", "Cyrillic (Windows)");
            r[43] = new CodePage(1252, "Windows-1252", "Western European (Windows)");
            r[44] = new CodePage(1253, "windows-1253", "Greek (Windows)");
            r[45] = new CodePage(1254, "windows-1254", "Turkish (Windows)");
            r[46] = new CodePage(1255, "windows-1255", "Hebrew (Windows)");
            r[47] = new CodePage(1256, "windows-1256", "Arabic (Windows)");
            r[48] = new CodePage(1257, "windows-1257", "Baltic (Windows)");
            r[49] = new CodePage(1258, "windows-1258", "Vietnamese (Windows)");
            r[50] = new CodePage(1361, "Johab", "Korean (Johab)");
            r[51] = new CodePage(10000, "macintosh", "Western European (Mac)");
            r[52] = new CodePage(10001, "x-mac-japanese", "Japanese (Mac)");
            r[53] = new CodePage(10002, "x-mac-chinesetrad", "Chinese Traditional (Mac)");
            r[54] = new CodePage(10003, "x-mac-korean", "Korean (Mac)");
            r[55] = new CodePage(10004, "x-mac-arabic", "Arabic (Mac)");
            r[56] = new CodePage(10005, "x-mac-hebrew", "Hebrew (Mac)");
            r[57] = new CodePage(10006, "x-mac-greek", "Greek (Mac)");
            r[58] = new CodePage(10007, "x-mac-cyrillic", "Cyrillic (Mac)");
            r[59] = new CodePage(10008, "x-mac-chinesesimp", "Chinese Simplified (Mac)");
            r[60] = new CodePage(10010, "x-mac-romanian", "Romanian (Mac)");
            r[61] = new CodePage(10017, "x-mac-ukrainian", "Ukrainian (Mac)");
            r[62] = new CodePage(10021, "x-mac-thai", "Thai (Mac)");
            r[63] = new CodePage(10029, "x-mac-ce", "Central European (Mac)");
            r[64] = new CodePage(10079, "x-mac-icelandic", "Icelandic (Mac)");
            r[65] = new CodePage(10081, "x-mac-turkish", "Turkish (Mac)");
            r[66] = new CodePage(10082, "x-mac-croatian", "Croatian (Mac)");
            r[67] = new CodePage(20000, "x-Chinese-CNS", "Chinese Traditional (CNS)");
            r[68] = new CodePage(20001, "x-cp20001", "TCA Taiwan");
            r[69] = new CodePage(20002, "x-Chinese-Eten", "Chinese Traditional (Eten)");
            r[70] = new CodePage(20003, "x-cp20003", "IBM5550 Taiwan");
            r[71] = new CodePage(20004, "x-cp20004", "TeleText Taiwan");
            r[72] = new CodePage(20005, "x-cp20005", "Wang Taiwan");
            r[73] = new CodePage(20105, "x-IA5", "Western European (IA5)");
            r[74] = new CodePage(20106, "x-IA5-German", "German (IA5)");
            r[75] = new CodePage(20107, "x-IA5-Swedish", "Swedish (IA5)");
            r[76] = new CodePage(20108, "x-IA5-Norwegian", "Norwegian (IA5)");
            r[77] = new CodePage(20127, "us-ascii", "US-ASCII");
            r[78] = new CodePage(20261, "x-cp20261", "T.61");
            r[79] = new CodePage(20269, "x-cp20269", "ISO-6937");
            r[80] = new CodePage(20273, "IBM273", "IBM EBCDIC (Germany)");
            r[81] = new CodePage(20277, "IBM277", "IBM EBCDIC (Denmark-Norway)");
            r[82] = new CodePage(20278, "IBM278", "IBM EBCDIC (Finland-Sweden)");
            r[83] = new CodePage(20280, "IBM280", "IBM EBCDIC (Italy)");
            r[84] = new CodePage(20284, "IBM284", "IBM EBCDIC (Spain)");
            r[85] = new CodePage(20285, "IBM285", "IBM EBCDIC (UK)");
            r[86] = new CodePage(20290, "IBM290", "IBM EBCDIC (Japanese katakana)");
            r[87] = new CodePage(20297, "IBM297", "IBM EBCDIC (France)");
            r[88] = new CodePage(20420, "IBM420", "IBM EBCDIC (Arabic)");
            r[89] = new CodePage(20423, "IBM423", "IBM EBCDIC (Greek)");
            r[90] = new CodePage(20424, "IBM424", "IBM EBCDIC (Hebrew)");
            r[91] = new CodePage(20833, "x-EBCDIC-KoreanExtended", "IBM EBCDIC (Korean Extended)");
            r[92] = new CodePage(20838, "IBM-Thai", "IBM EBCDIC (Thai)");
            r[93] = new CodePage(20866, "koi8-r", "Cyrillic (KOI8-R)");
            r[94] = new CodePage(20871, "IBM871", "IBM EBCDIC (Icelandic)");
            r[95] = new CodePage(20880, "IBM880", "IBM EBCDIC (Cyrillic Russian)");
            r[96] = new CodePage(20905, "IBM905", "IBM EBCDIC (Turkish)");
            r[97] = new CodePage(20924, "IBM00924", "IBM Latin-1");
            r[98] = new CodePage(20932, "EUC-JP", "Japanese (JIS 0208-1990 and 0212-1990)");
            r[99] = new CodePage(20936, "x-cp20936", "Chinese Simplified (GB2312-80)");
            r[100] = new CodePage(20949, "x-cp20949", "Korean Wansung");
            r[101] = new CodePage(21025, "cp1025", "IBM EBCDIC (Cyrillic Serbian-Bulgarian)");
            r[102] = new CodePage(21866, "koi8-u", "Cyrillic (KOI8-U)");
            r[103] = new CodePage(28591, "iso-8859-1", "Western European (ISO)");
            r[104] = new CodePage(28592, "iso-8859-2", "Central European (ISO)");
            r[105] = new CodePage(28593, "iso-8859-3", "Latin 3 (ISO)");
            r[106] = new CodePage(28594, "iso-8859-4", "Baltic (ISO)");
            r[107] = new CodePage(28595, "iso-8859-5", "Cyrillic (ISO)");
            r[108] = new CodePage(28596, "iso-8859-6", "Arabic (ISO)");
            r[109] = new CodePage(28597, "iso-8859-7", "Greek (ISO)");
            r[110] = new CodePage(28598, "iso-8859-8", "Hebrew (ISO-Visual)");
            r[111] = new CodePage(28599, "iso-8859-9", "Turkish (ISO)");
            r[112] = new CodePage(28603, "iso-8859-13", "Estonian (ISO)");
            r[113] = new CodePage(28605, "iso-8859-15", "Latin 9 (ISO)");
            r[114] = new CodePage(29001, "x-Europa", "Europa");
            r[115] = new CodePage(38598, "iso-8859-8-i", "Hebrew (ISO-Logical)");
            r[116] = new CodePage(50220, "iso-2022-jp", "Japanese (JIS)");
            r[117] = new CodePage(50221, "csISO2022JP", "Japanese (JIS-Allow 1 byte Kana)");
            r[118] = new CodePage(50222, "iso-2022-jp", "Japanese (JIS-Allow 1 byte Kana - SO/SI) \t");
            r[119] = new CodePage(50225, "iso-2022-kr", "Korean (ISO)");
            r[120] = new CodePage(50227, "x-cp50227", "Chinese Simplified (ISO-2022)");
            r[121] = new CodePage(51932, "euc-jp", "Japanese (EUC)");
            r[122] = new CodePage(51936, "EUC-CN", "Chinese Simplified (EUC)");
            r[123] = new CodePage(51949, "euc-kr", "Korean (EUC)");
            r[124] = new CodePage(52936, "hz-gb-2312", "Chinese Simplified (HZ)");
            r[125] = new CodePage(54936, "GB18030", "Chinese Simplified (GB18030)");
            r[126] = new CodePage(57002, "x-iscii-de", "ISCII Devanagari");
            r[127] = new CodePage(57003, "x-iscii-be", "ISCII Bengali");
            r[128] = new CodePage(57004, "x-iscii-ta", "ISCII Tamil");
            r[129] = new CodePage(57005, "x-iscii-te", "ISCII Telugu");
            r[130] = new CodePage(57006, "x-iscii-as", "ISCII Assamese");
            r[131] = new CodePage(57007, "x-iscii-or", "ISCII Oriya");
            r[132] = new CodePage(57008, "x-iscii-ka", "ISCII Kannada");
            r[133] = new CodePage(57009, "x-iscii-ma", "ISCII Malayalam");
            r[134] = new CodePage(57010, "x-iscii-gu", "ISCII Gujarati");
            r[135] = new CodePage(57011, "x-iscii-pa", "ISCII Punjabi");
            r[136] = new CodePage(65000, "utf-7", "Unicode (UTF-7)");
            r[137] = new CodePage(65001, "utf-8", "Unicode (UTF-8)");
            r[138] = new CodePage(12000, "utf-32", "Unicode (UTF-32)");
            r[139] = new CodePage(12001, "utf-32BE", "Unicode (UTF-32 Big-Endian)");
            return r;
        }

        /// <summary>
        /// Twelve entries: UTF-16 in both byte orders, the Windows code pages 1250 to 1258 and
        /// UTF-8. Each repeats the number and text of the matching full-table entry, so switching
        /// tables keeps the same labels.
        /// </summary>
        private CodePage[] ConstructShortCodePageArray()
        {
            CodePage[] r = new CodePage[12];

            r[0] = new CodePage(1200, "utf-16", "Unicode");
            r[1] = new CodePage(1201, "unicodeFFFE", "Unicode (Big-Endian)");
            r[2] = new CodePage(1250, "windows-1250", "Central European (Windows)");
            r[3] = new CodePage(1251, "windows-1251", "Cyrillic (Windows)");
            r[4] = new CodePage(1252, "Windows-1252", "Western European (Windows)");
            r[5] = new CodePage(1253, "windows-1253", "Greek (Windows)");
            r[6] = new CodePage(1254, "windows-1254", "Turkish (Windows)");
            r[7] = new CodePage(1255, "windows-1255", "Hebrew (Windows)");
            r[8] = new CodePage(1256, "windows-1256", "Arabic (Windows)");
            r[9] = new CodePage(1257, "windows-1257", "Baltic (Windows)");
            r[10] = new CodePage(1258, "windows-1258", "Vietnamese (Windows)");
            r[11] = new CodePage(65001, "utf-8", "Unicode (UTF-8)");
            
            return r;
        }

        /// <summary>
        /// Each list gets its own array from a separate call. Bound to the same array instance,
        /// both combo boxes would share one currency manager through the form's BindingContext, and
        /// picking an input encoding would also move the output selection.
        /// </summary>
        private void InitializeCodePageLists()
        {
            lstInCodePage.DataSource = ConstructShortCodePageArray();
            lstInCodePage.DisplayMember = "DisplayName";
            lstInCodePage.ValueMember = "CodePageNum";

            lstOutCodePage.DataSource = ConstructShortCodePageArray();
            lstOutCodePage.DisplayMember = "DisplayName";
            lstOutCodePage.ValueMember = "CodePageNum";
        }

        /// <summary>
        /// Replaces the input list's data source with a fresh full array. This resets the selection
        /// to the first entry (code page 37) rather than keeping the current choice. Nothing
        /// switches the list back to the short table.
        /// </summary>
        private void btnShowAll1_Click(object sender, EventArgs e)
        {
            lstInCodePage.DataSource = ConstructCodePageArray();
            lstInCodePage.DisplayMember = "DisplayName";
            lstInCodePage.ValueMember = "CodePageNum";
        }

        /// <summary>
        /// Same as btnShowAll1_Click, but for the output list. It gets its own array so the two
        /// lists stay independently bound.
        /// </summary>
        private void btnShowAll2_Click(object sender, EventArgs e)
        {
            lstOutCodePage.DataSource = ConstructCodePageArray();
            lstOutCodePage.DisplayMember = "DisplayName";
            lstOutCodePage.ValueMember = "CodePageNum";
        }
        
        /// <summary>
        /// Only fills the input text box. The path is opened later by btnConvert_Click, so a path
        /// typed by hand works just as well. Cancelling leaves the text box unchanged.
        /// </summary>
        private void btnBrowseInput_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            d.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            // FilterIndex is one-based, so 2 selects "All files (*.*)" and the dialog lists every
            // file by default. RestoreDirectory puts the process's current directory back after
            // the dialog closes.
            d.FilterIndex = 2;
            d.RestoreDirectory = true;

            if (d.ShowDialog(this) == DialogResult.OK)
            {
                txtInFile.Text = d.FileName;
            }
        }

        /// <summary>
        /// Only records the chosen path. The file is created or truncated when Convert runs,
        /// because the StreamWriter there is opened with append set to false.
        /// </summary>
        private void btnBrowseOutput_Click(object sender, EventArgs e)
        {
            SaveFileDialog d = new SaveFileDialog();
            d.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            d.FilterIndex = 2;
            d.RestoreDirectory = true;

            if (d.ShowDialog(this) == DialogResult.OK)
            {
                txtOutFile.Text = d.FileName;
            }
        }

        /// <summary>
        /// Decodes the whole input with one encoding and re-encodes it with the other, a block of
        /// characters at a time.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // SelectedValue is the boxed CodePageNum of the selected row, so the cast to int
            // matches. Encoding.GetEncoding throws for a number the runtime does not support. This
            // StreamReader constructor also detects byte order marks, so an input starting with a
            // UTF-8 or UTF-16 mark is decoded by that mark rather than by the chosen code page.
            StreamReader reader = new StreamReader(txtInFile.Text, 
                Encoding.GetEncoding((int)lstInCodePage.SelectedValue));
            // false means overwrite rather than append. If the encoding has a preamble, such as
            // the UTF-8 byte order mark, the writer emits it at the start of the new file.
            // Characters the output code page cannot represent are handled by that encoding's
            // fallback rather than raising an error.
            StreamWriter writer = new StreamWriter(txtOutFile.Text, false,
                Encoding.GetEncoding((int)lstOutCodePage.SelectedValue));

            // The buffer holds chars, not bytes, so a multi-byte sequence split across reads is
            // reassembled by the reader's decoder rather than by this loop.
            char[] buf = new char[4096];
            int count = 0;

            // Read returns 0 only at end of input. A 10,000-char file takes reads of 4096, 4096
            // and 1808 chars, then 0, which ends the loop. An empty file skips the loop entirely,
            // leaving at most a preamble in the output.
            while ((count = reader.Read(buf, 0, buf.Length)) > 0)
            {
                // Writes only count chars, because the tail of the buffer still holds data from
                // the previous pass after a short final read.
                writer.Write(buf, 0, count);
            }

            reader.Close();
            // Closing the writer flushes its buffered chars and encoder state to disk. Without
            // this, the last part of the output could be missing.
            writer.Close();
        }

        /// <summary>
        /// Shows the about dialog modally, so the main form takes no input until it is closed.
        /// </summary>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            AboutBox about = new AboutBox();
            about.ShowDialog();
        }
    }
}
