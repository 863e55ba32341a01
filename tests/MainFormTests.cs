/*
 * Drives the real application window end to end, and each test gets a fresh temp directory and
 * program thread. On runs a delegate on the window's thread, and Find, Click, Items and Convert
 * build on it. ClickToDialog and IsOpen poll instead, because a modal dialog blocks that thread
 * until it closes. Conversion tests compare the output file byte for byte with Encoded.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CodePageConverter.Tests
{
    // Runs the program's own entry point on its own thread and works its window
    // the way a user does: fields filled in, list entries selected, buttons clicked.
    public class MainFormTests : IDisposable
    {
        private const string Text = "Привет, мир";

        /// <summary>
        /// A new GUID per instance, and xUnit builds one instance per test, so tests never share
        /// files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly Thread program;
        private readonly Form main;

        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
            // Invoking the entry point runs Main, which registers the code-page provider and
            // blocks in Application.Run until the main form closes; Windows Forms needs that
            // thread to be STA.
            program = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            // The form appears asynchronously to this thread; the first open form is the main one,
            // as no dialog exists yet.
            while (Application.OpenForms.Count == 0)
                Thread.Sleep(50);
            main = Application.OpenForms[0];
        }

        public void Dispose()
        {
            // Closing the form ends Application.Run, so the program thread finishes and Join
            // returns before the directory is removed.
            On(() => main.Close());
            program.Join();
            Directory.Delete(dir, true);
        }

        private T On<T>(Func<T> f)
        {
            return (T)main.Invoke(f);
        }

        private void On(Action a)
        {
            main.Invoke(a);
        }

        private Control Find(string name)
        {
            return main.Controls[name];
        }

        private void Click(string button)
        {
            On(() => ((Button)Find(button)).PerformClick());
        }

        // Clicks a button that opens a modal dialog and returns the dialog once it is shown.
        private Form ClickToDialog(string button)
        {
            // BeginInvoke, not Invoke: the click opens a modal dialog that does not return until
            // it closes, so a synchronous call would hang here. The loop allows about ten seconds
            // (200 tries at 50 ms).
            main.BeginInvoke((Action)(() => ((Button)Find(button)).PerformClick()));
            for (int i = 0; i < 200; i++)
            {
                Form dialog = On(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != main && f.Visible));
                if (dialog != null)
                    return dialog;
                Thread.Sleep(50);
            }
            throw new TimeoutException(button + " opened no dialog");
        }

        private bool IsOpen(Form dialog)
        {
            // Waits up to about five seconds (100 tries at 50 ms) for the dialog to hide, so a
            // false result means it closed within that time.
            for (int i = 0; i < 100 && On(() => dialog.Visible); i++)
                Thread.Sleep(50);
            return On(() => dialog.Visible);
        }

        private string[] Items(string list)
        {
            return On(() =>
            {
                ComboBox c = (ComboBox)Find(list);
                // GetItemText gives the text shown for each entry, not the bound item object.
                return c.Items.Cast<object>().Select(c.GetItemText).ToArray();
            });
        }

        private byte[] Convert(string inFile, int inCodePage, int outCodePage)
        {
            string outFile = Path.Combine(dir, "out.txt");
            // Code pages are chosen through SelectedValue, so each list's value is expected to be
            // the code page number, such as 1251.
            On(() =>
            {
                Find("txtInFile").Text = inFile;
                Find("txtOutFile").Text = outFile;
                ((ComboBox)Find("lstInCodePage")).SelectedValue = inCodePage;
                ((ComboBox)Find("lstOutCodePage")).SelectedValue = outCodePage;
            });
            // The file is read right after the click, so the conversion has to finish inside the
            // click handler.
            Click("btnConvert");
            return File.ReadAllBytes(outFile);
        }

        private string WriteCyrillic1251()
        {
            string inFile = Path.Combine(dir, "in.txt");
            // Fixed input bytes, read as code page 1251 by every conversion test.
            File.WriteAllBytes(inFile, new byte[] { 0xCF, 0xF0, 0xE8, 0xE2, 0xE5, 0xF2, 0x2C, 0x20, 0xEC, 0xE8, 0xF0 });
            return inFile;
        }

        private static byte[] Encoded(Encoding e)
        {
            // The preamble comes first, so the expected output starts with a byte order mark where
            // the encoding defines one, such as the three bytes of UTF8Encoding(true).
            return e.GetPreamble().Concat(e.GetBytes(Text)).ToArray();
        }

        [Fact]
        public void Start_BothListsHoldTheCommonCodePages()
        {
            string[] common =
            {
                "utf-16 - Unicode", "unicodeFFFE - Unicode (Big-Endian)",
                "windows-1250 - Central European (Windows)", "windows-1251 - Cyrillic (Windows)",
                "Windows-1252 - Western European (Windows)", "windows-1253 - Greek (Windows)",
                "windows-1254 - Turkish (Windows)", "windows-1255 - Hebrew (Windows)",
                "windows-1256 - Arabic (Windows)", "windows-1257 - Baltic (Windows)",
                "windows-1258 - Vietnamese (Windows)", "utf-8 - Unicode (UTF-8)",
            };
            Assert.Equal(common, Items("lstInCodePage"));
            Assert.Equal(common, Items("lstOutCodePage"));
        }

        [Theory]
        [InlineData("btnShowAll1", "lstInCodePage", "lstOutCodePage")]
        [InlineData("btnShowAll2", "lstOutCodePage", "lstInCodePage")]
        public void ShowAllEncodings_FillsOnlyItsOwnList(string button, string list, string other)
        {
            Click(button);

            string[] all = Items(list);
            // The full list holds 140 entries, while the other list keeps its 12.
            Assert.Equal(140, all.Length);
            Assert.Equal("IBM037 - IBM EBCDIC (US-Canada)", all[0]);
            Assert.Equal("utf-32BE - Unicode (UTF-32 Big-Endian)", all[139]);
            Assert.Equal(12, Items(other).Length);
        }

        [Theory]
        [InlineData("btnBrowseInput", "txtInFile", "in.txt")]
        [InlineData("btnBrowseOutput", "txtOutFile", "new.txt")]
        public void Browse_PutsTheChosenPathIntoItsField_CancelLeavesIt(string button, string field, string name)
        {
            // An existing in.txt lets the open dialog accept that path; the save case picks
            // new.txt instead.
            File.WriteAllText(Path.Combine(dir, "in.txt"), Text);
            On(() => Find(field).Text = "before");

            Form dialog = ClickToDialog(button);
            On(() => ((Button)dialog.CancelButton).PerformClick());
            Assert.False(IsOpen(dialog));
            Assert.Equal("before", On(() => Find(field).Text));

            string path = Path.Combine(dir, name);
            dialog = ClickToDialog(button);
            On(() =>
            {
                // The dialog's only editable drop-down is taken as its file-name box, and the full
                // path typed there is what the field should receive.
                dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Assert.False(IsOpen(dialog));
            Assert.Equal(path, On(() => Find(field).Text));
        }

        [Fact]
        public void About_ShowsNameAndVersion_OkClosesIt()
        {
            // The About box prefixes Application.ProductVersion, which comes from this attribute,
            // with "Version ".
            string version = typeof(MainForm).Assembly
                .GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;

            Form about = ClickToDialog("btnAbout");
            string[] texts = On(() => about.Controls.Cast<Control>().Select(c => c.Text).ToArray());
            Assert.IsType<AboutBox>(about);
            Assert.Contains("Code Page File Converter", texts);
            Assert.Contains("Version " + version, texts);

            On(() => ((Button)about.Controls["btnOK"]).PerformClick());
            Assert.False(IsOpen(about));
        }

        [Fact]
        public void Convert_Windows1251ToUtf8()
        {
            Assert.Equal(Encoded(new UTF8Encoding(true)), Convert(WriteCyrillic1251(), 1251, 65001));
        }

        [Theory]
        [InlineData(12000)]
        [InlineData(10007)]
        public void Convert_ToACodePageOfTheFullList(int codePage)
        {
            // Loads every encoding into the output list first, so this code page can be selected
            // there.
            Click("btnShowAll2");
            Assert.Equal(Encoded(Encoding.GetEncoding(codePage)), Convert(WriteCyrillic1251(), 1251, codePage));
        }

        [Fact]
        public void Convert_MissingInputFile_ThrowsAndWritesNothing()
        {
            string missing = Path.Combine(dir, "missing.txt");
            // A failure in the click handler surfaces from Invoke as a TargetInvocationException
            // wrapping the original FileNotFoundException.
            Exception e = Assert.Throws<TargetInvocationException>(() => Convert(missing, 1251, 65001));
            Assert.IsType<FileNotFoundException>(e.InnerException);
            // The directory is fresh per test, so any out.txt here could only come from this
            // failed conversion.
            Assert.False(File.Exists(Path.Combine(dir, "out.txt")));
        }
    }
}
