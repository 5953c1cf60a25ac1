/*
 * Drives the Start button end to end and checks the boxes it shows and the settings file it
 * writes. The constructor gives each test a fresh temporary folder containing data/config, and
 * Dispose restores the working directory and deletes that folder. Tests point the program at
 * either that folder or the stubs folder by changing Environment.CurrentDirectory and JAVA_HOME.
 * Both are process-wide, which is why the assembly attribute in Ui turns off parallel test runs.
 * The conversion test calls sox from PATH to make input tones and to read back what was written.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RecursiveAudioConverterGUI.Tests
{
    /// <summary>Start, run in a working folder that holds data/config/ as the program's own does.</summary>
    public class RunTests : IDisposable
    {
        /// <summary>
        /// The path climbs four levels up from the test binaries and is made absolute, so the
        /// expected paths built from it are full paths.
        /// </summary>
        static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, which makes a distinct folder for
        /// each test instance.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "rac-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This is captured before any test changes the working directory, so Dispose can put it
        /// back.
        /// </summary>
        readonly string startFolder = Environment.CurrentDirectory;

        public RunTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "data", "config"));
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = startFolder;
            // A recursive delete also removes the in/out folders and any written config.
            Directory.Delete(folder, true);
        }

        /// <summary>Bit depth and sample rate left empty, as a format change leaves them, keep the input's own.</summary>
        [Theory]
        [InlineData("16bit", "44.1kHz", "44100", "44100", "16-bit")]
        [InlineData("", "", "48000", "96000", "24-bit")]
        public void StartConvertsEveryInputFileWithTheChosenSettings(string bitDepth, string sampleRate, string rateOne, string rateTwo, string precision)
        {
            // Row one asks for 16bit and 44.1kHz, so both files come out at 44100 Hz and 16-bit
            // even though they were made at 48000 and 96000. Row two leaves both boxes empty, so
            // each file keeps its own rate and 24-bit precision.
            string input = Path.Combine(folder, "in"), output = Path.Combine(folder, "out");
            // The disc2 subfolder tests recursion, and the output must mirror it as
            // out/disc2/two.flac.
            Directory.CreateDirectory(Path.Combine(input, "disc2"));
            // sox -n takes no input file: synth writes 0.2 seconds of a 440 Hz sine, 24-bit at
            // 48000 Hz.
            Sox("-n -r 48000 -b 24 \"" + Path.Combine(input, "one.wav") + "\" synth 0.2 sine 440");
            Sox("-n -r 96000 -b 24 \"" + Path.Combine(input, "disc2", "two.wav") + "\" synth 0.2 sine 660");
            // The program looks for data relative to the working directory, so the expected paths
            // below are built from Stubs.
            Environment.CurrentDirectory = Stubs;
            Environment.SetEnvironmentVariable("JAVA_HOME", Path.Combine(Stubs, "java"));

            using (var form = Ui.Open())
            {
                Ui.Get<TextBox>(form, "inputDir").Text = input;
                Ui.Enter(Ui.Get<ComboBox>(form, "inputFileFormat"), "wav");
                Ui.Get<TextBox>(form, "outputDir").Text = output;
                Ui.Enter(Ui.Get<ComboBox>(form, "outputFileFormat"), "flac");
                // The empty row skips this step and keeps the blank boxes that the format change
                // left behind.
                if (bitDepth != "")
                {
                    Ui.Enter(Ui.Get<ComboBox>(form, "outputBitDepth"), bitDepth);
                    Ui.Enter(Ui.Get<ComboBox>(form, "outputSampleRate"), sampleRate);
                }
                // Only the check boxes are ticked and the values stay at their defaults, which is
                // why the file must hold PreProcessGain=0 and Normalize=-0.1.
                Ui.Get<CheckBox>(form, "preGainEnabled").Checked = true;
                Ui.Get<CheckBox>(form, "normalizeEnabled").Checked = true;

                // PerformClick blocks until the modal Done box is closed by the timer, so the
                // conversion has finished before these checks run.
                Assert.Equal(new[] { "|Done!" }, Ui.Boxes(form, Ui.Get<Button>(form, "start").PerformClick));
            }

            string data = Path.Combine(Stubs, "data");
            // The lines must match exactly and in this order. Threads=2, AccurateAsync (from
            // "Slow"), TEXT and CompressionLevel=8 all come from the window's defaults.
            Assert.Equal(new[]
            {
                "Threads=2", "SoXDir=" + Path.Combine(data, "sox.exe"), "CamillaDSPDir=" + Path.Combine(data, "camilladsp.exe"),
                "DebugFile=" + Path.Combine(Stubs, "debug.log"), "PreProcessGain=0", "Normalize=-0.1",
                "UseMultipleConvolutionFiles=false", "ResamplerQuality=AccurateAsync", "ConvolutionFileFormat=TEXT", "CompressionLevel=8",
            }, File.ReadAllLines(Path.Combine(data, "config", "config.properties")));
            foreach (var (converted, rate) in new[] { (Path.Combine(output, "one.flac"), rateOne), (Path.Combine(output, "disc2", "two.flac"), rateTwo) })
            {
                // sox --i prints the file header, which holds the "Sample Rate" and "Precision"
                // lines checked here.
                string info = Sox("--i \"" + converted + "\"");
                Assert.Contains("Sample Rate    : " + rate, info);
                Assert.Contains("Precision      : " + precision, info);
            }
        }

        [Fact]
        public void StartRefusesAMissingInputFolderAndNoOutputPlace()
        {
            // Here the working folder holds only the empty data/config that the constructor
            // created.
            Environment.CurrentDirectory = folder;
            using (var form = Ui.Open())
            {
                Ui.Get<TextBox>(form, "inputDir").Text = Path.Combine(folder, "missing");
                // Unticking the default fixed folder leaves no output place chosen.
                Ui.Get<CheckBox>(form, "fixedDirEnabled").Checked = false;

                var boxes = Ui.Boxes(form, Ui.Get<Button>(form, "start").PerformClick);

                // Both errors appear in order, so Start reports the output problem even after the
                // input one.
                Assert.Equal(new[] { "ERROR|The input folder does not exists. Quitting", "ERROR|You have to choose the output folder!" }, boxes);
            }
            // The file is absent, so a refused start writes no settings.
            Assert.False(File.Exists(Path.Combine(folder, "data", "config", "config.properties")));
        }

        [Fact]
        public void StartWithNoJavaHomeAndNoJavaInTheRegistrySaysSo()
        {
            Environment.CurrentDirectory = Stubs;
            // Setting the variable to null removes it for this process.
            Environment.SetEnvironmentVariable("JAVA_HOME", null);
            using (var form = Ui.Open())
            {
                Ui.Get<TextBox>(form, "inputDir").Text = folder;
                // The same-folder option and an existing input folder pass the earlier checks, so
                // only the Java lookup remains to fail.
                Ui.Get<CheckBox>(form, "sameDirEnabled").Checked = true;

                // The result is one plain box whose text is exactly this lowercase message.
                Assert.Equal(new[] { "|no java found" }, Ui.Boxes(form, Ui.Get<Button>(form, "start").PerformClick));
            }
        }

        /// <summary>The data folder holds no converter here, so Run writes the settings, says so and stops before the launch.</summary>
        [Theory]
        [InlineData("Fast", "BIN", true, "ResamplerQuality=FastAsync", "ConvolutionFileFormat=FLOAT32LE")]
        [InlineData("Normal", "DBL", false, "ResamplerQuality=BalancedAsync", "ConvolutionFileFormat=FLOAT64LE")]
        [InlineData("Slow", "TEXT", false, "ResamplerQuality=AccurateAsync", "ConvolutionFileFormat=TEXT")]
        public void ConvolutionChoicesReachTheSettings(string resampler, string format, bool multiple, string quality, string fileFormat)
        {
            Environment.CurrentDirectory = folder;
            using (var form = Ui.Open())
            {
                var convolution = Ui.Get<CheckBox>(form, "convolutionEnabled");
                var multipleFiles = Ui.Get<CheckBox>(form, "multipleConvEnabled");
                // Ticking convolution enables the impulse picker, its path, the file format and
                // the multiple-files option, and unticking it disables them all again.
                convolution.Checked = true;
                Assert.True(Ui.Get<Button>(form, "pickImpulse").Enabled && Ui.Get<TextBox>(form, "convDir").Enabled);
                Assert.True(Ui.Get<ComboBox>(form, "convolutionFileFormat").Enabled && multipleFiles.Enabled);

                Ui.Get<TextBox>(form, "inputDir").Text = folder;
                Ui.Get<CheckBox>(form, "sameDirEnabled").Checked = true;
                // Per the rows, Fast becomes FastAsync, Normal becomes BalancedAsync and Slow
                // becomes AccurateAsync. For the file format, BIN becomes FLOAT32LE, DBL becomes
                // FLOAT64LE and TEXT stays TEXT.
                Ui.Enter(Ui.Get<ComboBox>(form, "resampler"), resampler);
                Ui.Enter(Ui.Get<ComboBox>(form, "convolutionFileFormat"), format);
                multipleFiles.Checked = multiple;
                // The error message names the data folder under the working directory.
                var missing = "ERROR|sox.exe, camilladsp.exe or RecursiveAudioConverter.jar is missing from " + Path.Combine(folder, "data") + ". Quitting";
                Assert.Equal(new[] { missing }, Ui.Boxes(form, Ui.Get<Button>(form, "start").PerformClick));

                convolution.Checked = false;
                Assert.False(Ui.Get<Button>(form, "pickImpulse").Enabled || Ui.Get<TextBox>(form, "convDir").Enabled);
                Assert.False(Ui.Get<ComboBox>(form, "convolutionFileFormat").Enabled || multipleFiles.Enabled);
            }
            // The settings are present even though the run stopped, so they are written before the
            // tool check fails.
            var lines = File.ReadAllLines(Path.Combine(folder, "data", "config", "config.properties"));
            // bool.ToString gives "True" or "False", which is lowered here to match the file.
            Assert.Contains("UseMultipleConvolutionFiles=" + multiple.ToString().ToLower(), lines);
            Assert.Contains(quality, lines);
            Assert.Contains(fileFormat, lines);
        }

        static string Sox(string arguments)
        {
            // Redirecting output requires UseShellExecute to be false.
            var info = new ProcessStartInfo("sox", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var sox = Process.Start(info))
            {
                // Standard output is read to its end before WaitForExit, so a full output pipe
                // cannot leave sox waiting forever.
                string printed = sox.StandardOutput.ReadToEnd();
                sox.WaitForExit();
                // Any nonzero exit from sox fails the calling test at this point.
                Assert.Equal(0, sox.ExitCode);
                return printed;
            }
        }
    }
}
