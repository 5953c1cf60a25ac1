/*
 * Checks RACForm's window through Ui: the texts and defaults it opens with, the help box, the
 * three output-place check boxes that exclude each other, the bit depth and sample rate lists that
 * follow the chosen formats, and the refusals and warnings its validation shows. Each test opens a
 * fresh, shown form inside a using block so it is disposed afterwards. Controls are read by their
 * private field names, so renaming a field on the form breaks these lookups. Boxes come back as
 * "caption|text", and a box with an empty caption starts with the bar.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RecursiveAudioConverterGUI.Tests
{
    public class FormTests
    {
        [Fact]
        public void WindowFromItsResourcesShowsTextsAndDefaults()
        {
            using (var form = Ui.Open())
            {
                Assert.Equal("Recursive Audio Converter", form.Text);
                Assert.Equal("General settings", Ui.Get<GroupBox>(form, "groupBox1").Text);
                Assert.Equal("Output", Ui.Get<GroupBox>(form, "groupBox3").Text);
                Assert.Equal("Fixed output directory", Ui.Get<CheckBox>(form, "fixedDirEnabled").Text);
                Assert.Equal("Start", Ui.Get<Button>(form, "start").Text);
                // This checks layout, not text: the help button's right edge must lie inside the
                // client area.
                Assert.True(Ui.Get<Button>(form, "help").Right <= form.ClientSize.Width);

                Assert.Equal("Slow", Ui.Get<ComboBox>(form, "resampler").Text);
                Assert.Equal("8", Ui.Get<ComboBox>(form, "compressionLevel").Text);
                Assert.Equal("TEXT", Ui.Get<ComboBox>(form, "convolutionFileFormat").Text);
                Assert.True(Ui.Get<CheckBox>(form, "fixedDirEnabled").Checked);
                // Pre-gain and normalize start disabled and become enabled only once their own
                // check boxes are ticked, as the pre-gain test shows.
                Assert.False(Ui.Get<NumericUpDown>(form, "preGain").Enabled);
                Assert.False(Ui.Get<NumericUpDown>(form, "normalize").Enabled);
                Assert.Equal(2, Ui.Get<NumericUpDown>(form, "threadsNum").Value);
            }
        }

        [Fact]
        public void HelpShowsTheHelpText()
        {
            using (var form = Ui.Open())
            {
                // PerformClick returns only after the timer in Ui.Boxes has closed the help box,
                // which has no caption, hence the leading bar.
                var boxes = Ui.Boxes(form, Ui.Get<Button>(form, "help").PerformClick);
                Assert.Equal(new[] { "|" + Help.GetMessage() }, boxes);
            }
        }

        [Fact]
        public void EachOutputPlaceUnchecksTheOthers()
        {
            using (var form = Ui.Open())
            {
                var same = Ui.Get<CheckBox>(form, "sameDirEnabled");
                var subfolder = Ui.Get<CheckBox>(form, "subfolderDirEnabled");
                var fixedDir = Ui.Get<CheckBox>(form, "fixedDirEnabled");
                var subfolderName = Ui.Get<TextBox>(form, "subfolderName");
                var outputDir = Ui.Get<TextBox>(form, "outputDir");
                var pickOutputDir = Ui.Get<Button>(form, "pickOutputDir");

                // A path is typed first so the test can show that choosing another output place
                // empties it.
                outputDir.Text = "/music/out";
                same.Checked = true;
                Assert.False(subfolder.Checked || fixedDir.Checked);
                Assert.False(subfolderName.Enabled || outputDir.Enabled || pickOutputDir.Enabled);
                // Ticking the same-folder box disables the fixed-folder controls and clears the
                // path typed above, so no earlier path is left behind.
                Assert.Equal("", outputDir.Text);

                subfolder.Checked = true;
                Assert.False(same.Checked || fixedDir.Checked);
                Assert.True(subfolderName.Enabled);
                Assert.False(outputDir.Enabled || pickOutputDir.Enabled);

                subfolderName.Text = "converted";
                // Switching to the fixed folder clears the subfolder name in the same way that the
                // fixed path was cleared above.
                fixedDir.Checked = true;
                Assert.False(same.Checked || subfolder.Checked || subfolderName.Enabled);
                Assert.Equal("", subfolderName.Text);
                Assert.True(outputDir.Enabled && pickOutputDir.Enabled);
            }
        }

        /// <summary>
        /// In these rows, choosing dsf as the output offers only 1bit and DSD rates. "SAME AS
        /// INPUT" appears only when input and output are both wav/flac or both dsf.
        /// </summary>
        [Theory]
        [InlineData("wav", "flac", "SAME AS INPUT,16bit,24bit,32bit", "SAME AS INPUT,44.1kHz,48kHz,88.2kHz,96kHz,176.4kHz,192kHz,352.8kHz,384kHz")]
        [InlineData("flac", "dsf", "1bit", "DSD64,DSD128,DSD256")]
        [InlineData("dsf", "dsf", "SAME AS INPUT,1bit", "SAME AS INPUT,DSD64,DSD128,DSD256")]
        [InlineData("dsf", "wv", "16bit,24bit,32bit", "44.1kHz,48kHz,88.2kHz,96kHz,176.4kHz,192kHz,352.8kHz,384kHz")]
        public void OutputChoicesFollowTheFormats(string input, string output, string bitDepths, string sampleRates)
        {
            using (var form = Ui.Open())
            {
                var bitDepth = Ui.Get<ComboBox>(form, "outputBitDepth");
                var sampleRate = Ui.Get<ComboBox>(form, "outputSampleRate");
                // These values are preset so the final two assertions can show that a format
                // change empties both boxes.
                bitDepth.Text = "24bit";
                sampleRate.Text = "96kHz";

                // Enter raises Validating and then Validated, as leaving the box would. Setting
                // Text alone raises neither event.
                Ui.Enter(Ui.Get<ComboBox>(form, "inputFileFormat"), input);
                Ui.Enter(Ui.Get<ComboBox>(form, "outputFileFormat"), output);

                Assert.Equal(bitDepths, string.Join(",", bitDepth.Items.Cast<string>()));
                Assert.Equal(sampleRates, string.Join(",", sampleRate.Items.Cast<string>()));
                Assert.Equal("", bitDepth.Text);
                Assert.Equal("", sampleRate.Text);
            }
        }

        [Fact]
        public void ComboValuesOutsideTheirListAreRefused()
        {
            using (var form = Ui.Open())
            {
                // Each combo is paired with one item from its own list. "mp3" is then tried in
                // every one of them as a value that must be refused.
                var valid = new[]
                {
                    ("inputFileFormat", "wav"), ("outputFileFormat", "flac"), ("resampler", "Fast"), ("compressionLevel", "5"),
                    ("convolutionFileFormat", "BIN"), ("outputBitDepth", "24bit"), ("outputSampleRate", "48kHz"),
                };
                foreach (var (name, value) in valid)
                {
                    var combo = Ui.Get<ComboBox>(form, name);
                    // An unlisted value shows exactly one error box and clears the box, while a
                    // listed value shows no box and is kept.
                    Assert.Equal(new[] { "ERROR|Item not in list!" }, Ui.Boxes(form, () => Ui.Validate(combo, "mp3")));
                    Assert.Equal("", combo.Text);
                    Assert.Empty(Ui.Boxes(form, () => Ui.Validate(combo, value)));
                    Assert.Equal(value, combo.Text);
                }
            }
        }

        [Fact]
        public void PreGainWarnsAndNormalizeMustStayBelowZero()
        {
            using (var form = Ui.Open())
            {
                var preGain = Ui.Get<NumericUpDown>(form, "preGain");
                var normalize = Ui.Get<NumericUpDown>(form, "normalize");
                Ui.Get<CheckBox>(form, "preGainEnabled").Checked = true;
                Ui.Get<CheckBox>(form, "normalizeEnabled").Checked = true;
                Assert.True(preGain.Enabled && normalize.Enabled);

                // A positive pre-gain only warns: after the box closes, the value 3 is still in
                // place.
                var boxes = Ui.Boxes(form, () => Ui.Validate(preGain, "3"));
                Assert.Equal(new[] { "WARNING|Warning! Adding gain can cause clipping, use with caution." }, boxes);
                Assert.Equal(3, preGain.Value);

                boxes = Ui.Boxes(form, () => Ui.Validate(normalize, "0"));
                // Zero is refused, and normalize goes back to -0.1, which is the same value that
                // RunTests expects to be written as Normalize=-0.1.
                Assert.Equal(new[] { "ERROR|The value must be less than 0!" }, boxes);
                Assert.Equal(-0.1m, normalize.Value);

                // Unticking the box disables the field again.
                Ui.Get<CheckBox>(form, "preGainEnabled").Checked = false;
                Assert.False(preGain.Enabled);
            }
        }
    }
}
