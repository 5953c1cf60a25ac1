/*
 * Collects conversion settings from the form, writes some of them as key=value lines to
 * data\config\config.properties, then starts java.exe on RecursiveAudioConverter.jar with
 * command-line arguments built from the other controls, and waits for it to exit. The constructor
 * fills the option arrays, and pInitialize sets defaults, loads the combo lists and subscribes
 * every handler. Validating handlers clear combo text that is not in its list. CheckedChanged
 * handlers keep the three output-folder modes apart and switch dependent controls on or off. A
 * Validated handler rebuilds the bit-depth and sample-rate lists whenever the input or output
 * format changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;

namespace RecursiveAudioConverterGUI
{
    public partial class RACForm : Form
    {
        /// <summary>
        /// Display labels. Run turns "Fast" and "Normal" into their config values and writes
        /// AccurateAsync for anything else, including an empty box.
        /// </summary>
        private string[] pResamplerQuality;

        /// <summary>
        /// Run writes TEXT and FLOAT32LE for the first two labels and FLOAT64LE for anything else,
        /// including empty text.
        /// </summary>
        private string[] pConvolutionFileFormats;

        /// <summary>
        /// Levels 0 to 8. Run copies the chosen text into the config line unchanged.
        /// </summary>
        private string[] pCompressionLevels;

        /// <summary>
        /// Shared by the input and output format boxes and by both of their validators, so any
        /// change affects both boxes.
        /// </summary>
        private string[] pAudioFileFormats;

        /// <summary>
        /// The full list is loaded at startup, before a format is chosen. The format handler
        /// replaces it with the DSD or PCM subset.
        /// </summary>
        private string[] pBitDepths;

        /// <summary>
        /// Startup list. Unlike the subsets it also holds NextSync and MaxSync, which Run passes
        /// through verbatim.
        /// </summary>
        private string[] pSampleRates;

        /// <summary>
        /// Used when the output format is dsf.
        /// </summary>
        private string[] pDSDBitDepths;

        /// <summary>
        /// Used when the output format is not dsf, including an empty one.
        /// </summary>
        private string[] pPCMBitDepths;

        /// <summary>
        /// Paired with pDSDBitDepths for dsf output.
        /// </summary>
        private string[] pDSDSampleRates;

        /// <summary>
        /// Paired with pPCMBitDepths for non-dsf output.
        /// </summary>
        private string[] pPCMSampleRates;

        /// <summary>
        /// Must match the sentinel string in the lists exactly, or Items.Remove in
        /// AdaptBitDepthAndSampleRate_OnFormatChanged removes nothing and Run does not leave the
        /// option out.
        /// </summary>
        private string pSameAsInput;

        /// <summary>
        /// The arrays must be assigned before pInitialize, because it adds them to the combo boxes.
        /// </summary>
        public RACForm()
        {
            InitializeComponent();

            pResamplerQuality = new string[] { "Fast", "Normal", "Slow" };
            pConvolutionFileFormats = new string[] { "TEXT", "BIN", "DBL" };
            pCompressionLevels = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8" };
            pAudioFileFormats = new string[] { "wav", "flac", "wv", "dsf" };
            pBitDepths = new string[] { "SAME AS INPUT", "16bit", "24bit", "32bit", "1bit" };
            pDSDBitDepths = new string[] { "SAME AS INPUT", "1bit" };
            pPCMBitDepths = new string[] { "SAME AS INPUT", "16bit", "24bit", "32bit" };
            pSampleRates = new string[] { "SAME AS INPUT", "44.1kHz", "48kHz", "88.2kHz", "96kHz", "176.4kHz", "192kHz", "352.8kHz", "384kHz", "DSD64", "DSD128", "DSD256", "NextSync", "MaxSync" };
            pDSDSampleRates = new string[] { "SAME AS INPUT", "DSD64", "DSD128", "DSD256" };
            pPCMSampleRates = new string[] { "SAME AS INPUT", "44.1kHz", "48kHz", "88.2kHz", "96kHz", "176.4kHz", "192kHz", "352.8kHz", "384kHz" };
            // Same text as the first entry of each bit-depth and sample-rate array.
            pSameAsInput = "SAME AS INPUT";

            // Runs after the arrays are set and after InitializeComponent has created every
            // control it touches.
            pInitialize();
        }

        /// <summary>
        /// Defaults are set before any handler is subscribed, so these assignments raise no
        /// handlers here. For example, checking fixedDirEnabled does not run
        /// FixedDirEnabled_CheckedChanged, and pickOutputDir and outputDir keep their designer
        /// state.
        /// </summary>
        private void pInitialize()
        {
            preGainEnabled.Checked = false;
            preGain.Value = new decimal(0);
            preGain.Enabled = false;

            normalizeEnabled.Checked = false;
            // -0.1 lies inside the designer range, whose Maximum is 0. It is also the value
            // Normalize_Validating falls back to.
            normalize.Value = new decimal(-0.1);
            normalize.Enabled = false;

            multipleConvEnabled.Enabled = false;
            multipleConvEnabled.Checked = false;


            convolutionFileFormat.Enabled = false;
            // A ComboBox accepts Text before its items are added, so "TEXT" shows even though the
            // list is filled further down.
            convolutionFileFormat.Text = "TEXT";

            sameDirEnabled.Checked = false;
            sameDirEnabled.Enabled = true;
            subfolderDirEnabled.Checked = false;
            subfolderDirEnabled.Enabled = true;
            subfolderName.Enabled = false;
            // Fixed-folder mode is the starting choice. The two other modes stay unchecked.
            fixedDirEnabled.Checked = true;

            compressionLevel.Enabled = true;
            // Starts at the highest level in pCompressionLevels.
            compressionLevel.Text = "8";

            pickImpulse.Enabled = false;
            convDir.Enabled = false;

            // With empty format, bit-depth and rate boxes, Run leaves out --output-bit and
            // --output-rate until the user picks values.
            inputFileFormat.Text = String.Empty;
            outputFileFormat.Text = String.Empty;
            outputBitDepth.Text = String.Empty;
            outputSampleRate.Text = String.Empty;

            // Set before the list is filled, in the same way as the convolution format.
            resampler.Text = "Slow";
            resampler.Items.AddRange(pResamplerQuality);
            convolutionFileFormat.Items.AddRange(pConvolutionFileFormats);
            compressionLevel.Items.AddRange(pCompressionLevels);
            inputFileFormat.Items.AddRange(pAudioFileFormats);
            outputFileFormat.Items.AddRange(pAudioFileFormats);
            outputBitDepth.Items.AddRange(pBitDepths);
            outputSampleRate.Items.AddRange(pSampleRates);


            // Every handler is attached here and nowhere else, so pInitialize must run exactly
            // once, or each handler would fire twice.
            preGainEnabled.CheckedChanged += PreGainEnabled_CheckedChanged;
            preGain.Validating += PreGain_Validating;
            normalizeEnabled.CheckedChanged += NormalizeEnabled_CheckedChanged;
            normalize.Validating += Normalize_Validating;
            multipleConvEnabled.CheckedChanged += MultipleConvEnabled_CheckedChanged;
            resampler.Validating += Resampler_Validating;
            convolutionFileFormat.Validating += ConvolutionFileFormat_Validating;
            compressionLevel.Validating += CompressionLevel_Validating;
            pickInputDir.Click += PickInputDir_Click;
            pickOutputDir.Click += PickOutputDir_Click;
            inputFileFormat.Validating += InputFileFormat_Validating;
            outputFileFormat.Validating += OutputFileFormat_Validating;
            convolutionEnabled.CheckedChanged += ConvolutionEnabled_CheckedChanged;
            pickImpulse.Click += PickImpulse_Click;
            outputBitDepth.Validating += OutputBitDepth_Validating;
            outputSampleRate.Validating += OutputSampleRate_Validating;
            start.Click += Start_Click;
            help.Click += Help_Click;
            sameDirEnabled.CheckedChanged += SameDirEnabled_CheckedChanged;
            subfolderDirEnabled.CheckedChanged += SubfolderDirEnabled_CheckedChanged;
            fixedDirEnabled.CheckedChanged += FixedDirEnabled_CheckedChanged;
            // Validated fires only after Validating finishes. The list rebuild therefore sees
            // format text the validators have already checked or cleared.
            inputFileFormat.Validated += AdaptBitDepthAndSampleRate_OnFormatChanged;
            outputFileFormat.Validated += AdaptBitDepthAndSampleRate_OnFormatChanged;
        }

        /// <summary>
        /// Returns JAVA_HOME when set. Otherwise it reads the CurrentVersion value under the JRE
        /// registry key and returns the JavaHome value from the subkey of that name. It returns an
        /// empty string when none of these exist, which Run treats as no Java.
        /// </summary>
        private string GetJavaInstallationPath()
        {
            string javaKey = "SOFTWARE\\JavaSoft\\Java Runtime Environment\\";

            string environmentPath = Environment.GetEnvironmentVariable("JAVA_HOME");
            if (!String.IsNullOrEmpty(environmentPath))
            {
                return environmentPath;
            }

            // On a 64-bit OS the 64-bit registry view is opened explicitly, so a 32-bit process
            // reads the native key and not the redirected one.
            if (!Environment.Is64BitOperatingSystem)
            {
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(javaKey))
                {
                    // The CurrentVersion value names the subkey holding JavaHome. A missing key or
                    // value gives an empty path.
                    string currentVersion = rk?.GetValue("CurrentVersion")?.ToString();
                    using (RegistryKey key = currentVersion == null ? null : rk.OpenSubKey(currentVersion))
                    {
                        return key?.GetValue("JavaHome")?.ToString() ?? String.Empty;
                    }
                }
            }
            else
            {
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    using (RegistryKey rk = hklm.OpenSubKey(javaKey))
                    {
                        string currentVersion = rk?.GetValue("CurrentVersion")?.ToString();
                        // Same lookup as the 32-bit branch: a missing key or value gives an empty
                        // path.
                        using (RegistryKey key = currentVersion == null ? null : rk.OpenSubKey(currentVersion))
                        {
                            return key?.GetValue("JavaHome")?.ToString() ?? String.Empty;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Works in stages, and a failure at any stage clears ok and ends the run: check the
        /// folders, write the config, check the helper files, build the arguments, find Java,
        /// launch it. Each failure shows its own message box.
        /// </summary>
        private void Run()
        {
            bool ok = true;
            string dataFolder, configFile, soxFile, debugFile, camilladspFile, jarFile;
            List<string> lines = new List<string>();

            // All paths depend on the process's current directory, not on the executable's
            // location.
            string currentPath = Directory.GetCurrentDirectory();
            dataFolder = Path.Combine(currentPath, "data");

            configFile = Path.Combine(Path.Combine(dataFolder, "config"), "config.properties");
            // The sox, debug and camilladsp paths go into the properties file, and their
            // backslashes are doubled there. For example, C:\app\data\sox.exe is written as
            // C:\\app\\data\\sox.exe. jarFile and configFile keep single backslashes.
            soxFile = Path.Combine(dataFolder, "sox.exe").Replace("\\", "\\\\");
            debugFile = Path.Combine(currentPath, "debug.log").Replace("\\", "\\\\");
            camilladspFile = Path.Combine(dataFolder, "camilladsp.exe").Replace("\\", "\\\\");
            jarFile = Path.Combine(dataFolder, "RecursiveAudioConverter.jar");

            // Stays empty unless every check passes. The launch step tests it along with ok.
            string arguments = String.Empty;

            // Both checks always run, so the user can see both error messages in one click.
            if (!Directory.Exists(inputDir.Text))
            {
                ok = false;
                MessageBox.Show("The input folder does not exists. Quitting", "ERROR");
            }

            // All three output modes can end up unchecked, because unchecking a box never
            // re-checks another. A checked subfolder or fixed mode needs its folder too.
            if ((!sameDirEnabled.Checked && !subfolderDirEnabled.Checked && !fixedDirEnabled.Checked)
                || (subfolderDirEnabled.Checked && String.IsNullOrEmpty(subfolderName.Text))
                || (fixedDirEnabled.Checked && String.IsNullOrEmpty(outputDir.Text)))
            {
                ok = false;
                MessageBox.Show("You have to choose the output folder!", "ERROR");
            }

            if (ok)
            {
                // The old config is deleted first, so if the write below fails, no config file is
                // left.
                if (File.Exists(configFile))
                {
                    File.Delete(configFile);
                }

                lines.Add("Threads=" + threadsNum.Value.ToString());
                lines.Add("SoXDir=" + soxFile);
                lines.Add("CamillaDSPDir=" + camilladspFile);
                lines.Add("DebugFile=" + debugFile);

                if (preGainEnabled.Checked)
                {
                    // decimal.ToString follows the current culture. In a comma-decimal culture,
                    // -0.5 prints as "-0,5", and Replace writes it as "-0.5".
                    lines.Add("PreProcessGain=" + preGain.Value.ToString().Replace(',', '.'));
                }

                if (normalizeEnabled.Checked)
                {
                    lines.Add("Normalize=" + normalize.Value.ToString().Replace(',', '.'));
                }

                if (multipleConvEnabled.Checked)
                {
                    lines.Add("UseMultipleConvolutionFiles=true");
                }
                else
                {
                    lines.Add("UseMultipleConvolutionFiles=false");
                }

                // An empty box, which a failed validation leaves, falls through to the last
                // branch.
                if (resampler.Text.Equals("Fast"))
                {
                    lines.Add("ResamplerQuality=FastAsync");
                }
                else if (resampler.Text.Equals("Normal"))
                {
                    lines.Add("ResamplerQuality=BalancedAsync");
                }
                else
                {
                    lines.Add("ResamplerQuality=AccurateAsync");
                }

                if (convolutionFileFormat.Text.Equals("TEXT"))
                {
                    lines.Add("ConvolutionFileFormat=TEXT");
                }
                else if (convolutionFileFormat.Text.Equals("BIN"))
                {
                    lines.Add("ConvolutionFileFormat=FLOAT32LE");
                }
                else
                {
                    lines.Add("ConvolutionFileFormat=FLOAT64LE");
                }

                // Written as shown, so an empty box gives "CompressionLevel=" with no value.
                lines.Add("CompressionLevel=" + compressionLevel.Text);


                // A write error shows the exception text and skips every later stage.
                try
                {
                    File.WriteAllLines(configFile, lines);
                }
                catch (Exception ex)
                {
                    ok = false;
                    MessageBox.Show(ex.Message, "ERROR");
                }

                // Each helper is checked in turn. If one is missing, ok stays false, the user is
                // told and Java is never launched.
                bool written = ok;
                if (ok)
                {
                    ok = File.Exists(soxFile);
                }

                if (ok)
                {
                    ok = File.Exists(camilladspFile);
                }

                if (ok)
                {
                    ok = File.Exists(jarFile);
                }

                // Shown only when the config write succeeded. A write error has already shown its
                // own message, so it is not followed by this one.
                if (written && !ok)
                {
                    MessageBox.Show("sox.exe, camilladsp.exe or RecursiveAudioConverter.jar is missing from " + dataFolder + ". Quitting", "ERROR");
                }

                if (ok)
                {
                    // The options follow the jar path in a fixed order: input, output folder,
                    // formats, bit depth, rate, convolution, debug.
                    arguments = "-jar ";
                    arguments += "\"" + jarFile + "\" ";
                    // A backslash right before a closing quote would escape it, so a folder ending
                    // with one, such as a drive root, gets it doubled.
                    arguments += "--input-dir \"" + inputDir.Text + (inputDir.Text.EndsWith("\\") ? "\\" : "") + "\" ";
                    arguments += "--input-format " + inputFileFormat.Text + " ";

                    if (sameDirEnabled.Checked)
                    {
                        // Passes "." as the output folder.
                        arguments += "--output-dir . ";
                    }

                    if (subfolderDirEnabled.Checked)
                    {
                        // Passes the name typed in subfolderName.
                        arguments += "--output-dir \"" + subfolderName.Text + "\" ";
                    }

                    if (fixedDirEnabled.Checked)
                    {
                        arguments += "--output-dir \"" + outputDir.Text + (outputDir.Text.EndsWith("\\") ? "\\" : "") + "\" ";
                    }

                    arguments += "--output-format " + outputFileFormat.Text + " ";

                    // Empty text or the same-as-input choice leaves the option out.
                    if (!String.IsNullOrEmpty(outputBitDepth.Text) && !outputBitDepth.Text.Equals(pSameAsInput))
                    {
                        // TrimEnd strips any trailing mix of the characters b, i and t. So "24bit"
                        // becomes "24" and "1bit" becomes "1".
                        arguments += "--output-bit " + outputBitDepth.Text.TrimEnd('b', 'i', 't') + " ";
                    }

                    if (!String.IsNullOrEmpty(outputSampleRate.Text) && !outputSampleRate.Text.Equals(pSameAsInput))
                    {
                        arguments += "--output-rate ";
                        // Labels become rates in Hz. The DSD rates are multiples of 44100: DSD64
                        // gives 64 × 44100 = 2822400, DSD128 gives 5644800 and DSD256 gives
                        // 11289600. Other text, such as NextSync or MaxSync, is passed unchanged.
                        switch (outputSampleRate.Text)
                        {
                            case "44.1kHz":
                                arguments += "44100 ";
                                break;
                            case "48kHz":
                                arguments += "48000 ";
                                break;
                            case "88.2kHz":
                                arguments += "88200 ";
                                break;
                            case "96kHz":
                                arguments += "96000 ";
                                break;
                            case "176.4kHz":
                                arguments += "176400 ";
                                break;
                            case "192kHz":
                                arguments += "192000 ";
                                break;
                            case "352.8kHz":
                                arguments += "352800 ";
                                break;
                            case "384kHz":
                                arguments += "384000 ";
                                break;
                            case "DSD64":
                                arguments += "2822400 ";
                                break;
                            case "DSD128":
                                arguments += "5644800 ";
                                break;
                            case "DSD256":
                                arguments += "11289600 ";
                                break;
                            default:
                                arguments += outputSampleRate.Text + " ";
                                break;
                        }
                    }

                    if (convolutionEnabled.Checked)
                    {
                        // Passes a file or a folder, depending on how PickImpulse_Click filled
                        // convDir.
                        arguments += "--convolution \"" + convDir.Text + "\" ";
                    }

                    if (debugEnabled.Checked)
                    {
                        // Always last, so it needs no trailing space.
                        arguments += "--debug";
                    }
                }

                if (ok && !String.IsNullOrEmpty(arguments))
                {
                    string javaDir = GetJavaInstallationPath();
                    // Expects the java.exe launcher in the bin folder under the Java home.
                    string javaExe = Path.Combine(javaDir, "bin\\java.exe");

                    if (!String.IsNullOrEmpty(javaDir) && File.Exists(javaExe))
                    {
                        // Java runs with the data folder as its working directory.
                        Process proc = new Process();

                        ProcessStartInfo proc_info = new ProcessStartInfo();
                        proc_info.WindowStyle = ProcessWindowStyle.Normal;
                        proc_info.FileName = javaExe;
                        proc_info.WorkingDirectory = dataFolder;
                        proc_info.Arguments = arguments;

                        proc.StartInfo = proc_info;
                        proc.Start();

                        // Blocks the UI thread until Java exits. "Done!" appears whatever the exit
                        // code is.
                        proc.WaitForExit();
                        proc.Dispose();

                        MessageBox.Show("Done!");
                    }
                    else
                    {
                        MessageBox.Show("no java found");
                    }
                }
            }
        }

        /// <summary>
        /// Checking this mode unchecks the other two and clears and disables their inputs.
        /// Unchecking it changes nothing. The other handlers act only on a check, so setting their
        /// boxes to false here does not call back into this one.
        /// </summary>
        private void SameDirEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (sameDirEnabled.Checked)
            {
                subfolderDirEnabled.Checked = false;
                subfolderName.Text = String.Empty;
                subfolderName.Enabled = false;

                fixedDirEnabled.Checked = false;
                pickOutputDir.Enabled = false;
                outputDir.Text = String.Empty;
                outputDir.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the subfolder name and clears and disables the fixed-folder inputs. The
        /// same-folder mode has no inputs to reset.
        /// </summary>
        private void SubfolderDirEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (subfolderDirEnabled.Checked)
            {
                subfolderName.Enabled = true;

                sameDirEnabled.Checked = false;

                fixedDirEnabled.Checked = false;
                pickOutputDir.Enabled = false;
                outputDir.Text = String.Empty;
                outputDir.Enabled = false;
            }
        }

        /// <summary>
        /// The four conditions cover every pair of formats, and they exclude each other, so exactly
        /// one branch runs. Mixed pairs, DSD to PCM or PCM to DSD, drop SAME AS INPUT because the
        /// input's depth and rate cannot carry over. Matching pairs keep it. An empty format counts
        /// as PCM. For example, wav to dsf offers 1bit and DSD64, DSD128 and DSD256. Every branch
        /// clears both texts.
        /// </summary>
        private void AdaptBitDepthAndSampleRate_OnFormatChanged(object sender, EventArgs e)
        {
            if (outputFileFormat.Text.Equals("dsf") && !inputFileFormat.Text.Equals("dsf"))
            {
                outputBitDepth.Items.Clear();
                outputBitDepth.Items.AddRange(pDSDBitDepths);
                outputBitDepth.Items.Remove(pSameAsInput);
                outputSampleRate.Items.Clear();
                outputSampleRate.Items.AddRange(pDSDSampleRates);
                outputSampleRate.Items.Remove(pSameAsInput);
                outputBitDepth.Text = String.Empty;
                outputSampleRate.Text = String.Empty;
            }
            if (outputFileFormat.Text.Equals("dsf") && inputFileFormat.Text.Equals("dsf"))
            {
                outputBitDepth.Items.Clear();
                outputBitDepth.Items.AddRange(pDSDBitDepths);
                outputSampleRate.Items.Clear();
                outputSampleRate.Items.AddRange(pDSDSampleRates);
                outputBitDepth.Text = String.Empty;
                outputSampleRate.Text = String.Empty;
            }
            if (!outputFileFormat.Text.Equals("dsf") && inputFileFormat.Text.Equals("dsf"))
            {
                outputBitDepth.Items.Clear();
                outputBitDepth.Items.AddRange(pPCMBitDepths);
                outputBitDepth.Items.Remove(pSameAsInput);
                outputSampleRate.Items.Clear();
                outputSampleRate.Items.AddRange(pPCMSampleRates);
                outputSampleRate.Items.Remove(pSameAsInput);
                outputBitDepth.Text = String.Empty;
                outputSampleRate.Text = String.Empty;
            }
            if (!outputFileFormat.Text.Equals("dsf") && !inputFileFormat.Text.Equals("dsf"))
            {
                outputBitDepth.Items.Clear();
                outputBitDepth.Items.AddRange(pPCMBitDepths);
                outputSampleRate.Items.Clear();
                outputSampleRate.Items.AddRange(pPCMSampleRates);
                outputBitDepth.Text = String.Empty;
                outputSampleRate.Text = String.Empty;
            }
        }

        /// <summary>
        /// Enables the folder picker and text box, and clears and disables the subfolder name.
        /// </summary>
        private void FixedDirEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (fixedDirEnabled.Checked)
            {
                pickOutputDir.Enabled = true;
                outputDir.Enabled = true;

                sameDirEnabled.Checked = false;
                subfolderDirEnabled.Checked = false;
                subfolderName.Text = String.Empty;
                subfolderName.Enabled = false;
            }
        }

        private void Help_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Help.GetMessage());
        }

        /// <summary>
        /// Run works on the UI thread, so the form stays unresponsive until Java exits.
        /// </summary>
        private void Start_Click(object sender, EventArgs e)
        {
            Run();
        }

        /// <summary>
        /// Checks against the current items, which the format pair narrows. It clears the text
        /// instead of cancelling, so focus can still move on.
        /// </summary>
        private void OutputSampleRate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!outputSampleRate.Items.Contains(outputSampleRate.Text))
            {
                outputSampleRate.Text = String.Empty;
                MessageBox.Show("Item not in list!", "ERROR");
            }
        }

        /// <summary>
        /// An empty box also fails this check, because Items holds no empty string, so leaving the
        /// box empty shows the message too.
        /// </summary>
        private void OutputBitDepth_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!outputBitDepth.Items.Contains(outputBitDepth.Text))
            {
                outputBitDepth.Text = String.Empty;
                MessageBox.Show("Item not in list!", "ERROR");
            }
        }

        /// <summary>
        /// The dialog depends on multipleConvEnabled: with it checked, a folder is chosen,
        /// otherwise a single file. A cancelled dialog or an empty selection leaves convDir as it
        /// was.
        /// </summary>
        private void PickImpulse_Click(object sender, EventArgs e)
        {
            if (multipleConvEnabled.Checked)
            {
                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK
                && !String.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                {
                    convDir.Text = folderBrowserDialog1.SelectedPath;
                }
            }
            else
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Multiselect = false;
                if (openFileDialog1.ShowDialog() == DialogResult.OK
                && !String.IsNullOrEmpty(openFileDialog1.FileName))
                {
                    convDir.Text = openFileDialog1.FileName;
                }
            }
        }

        /// <summary>
        /// The impulse picker, its path, its file format and the multiple-file option are enabled
        /// together.
        /// </summary>
        private void ConvolutionEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (convolutionEnabled.Checked)
            {
                pickImpulse.Enabled = true;
                convDir.Enabled = true;
                convolutionFileFormat.Enabled = true;
                multipleConvEnabled.Enabled = true;
            }
            else
            {
                pickImpulse.Enabled = false;
                convDir.Enabled = false;
                convolutionFileFormat.Enabled = false;
                multipleConvEnabled.Enabled = false;
            }
        }

        /// <summary>
        /// Checks against the fixed format array, not against the current items.
        /// </summary>
        private void OutputFileFormat_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!pAudioFileFormats.Contains(outputFileFormat.Text))
            {
                outputFileFormat.Text = String.Empty;
                MessageBox.Show("Item not in list!", "ERROR");
            }

            // The 1bit set here does not last. The Validated handler runs right after and clears
            // the bit-depth text.
            if (outputFileFormat.Text.Equals("dsf"))
            {
                outputBitDepth.Text = "1bit";
            }
        }

        /// <summary>
        /// Empty text is not in pAudioFileFormats, so leaving the box empty also shows the message.
        /// </summary>
        private void InputFileFormat_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!pAudioFileFormats.Contains(inputFileFormat.Text))
            {
                inputFileFormat.Text = String.Empty;
                MessageBox.Show("Item not in list!", "ERROR");
            }
        }

        /// <summary>
        /// A cancelled dialog keeps the previous folder.
        /// </summary>
        private void PickOutputDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK
            && !String.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
            {
                outputDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void PickInputDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK
            && !String.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
            {
                inputDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Clearing the text means Run writes an empty CompressionLevel value.
        /// </summary>
        private void CompressionLevel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!pCompressionLevels.Contains(compressionLevel.Text))
            {
                compressionLevel.Text = String.Empty;
                MessageBox.Show("Item not in list!", "ERROR");
            }
        }

        /// <summary>
        /// After the text is cleared, Run falls back to FLOAT64LE.
        /// </summary>
        private void ConvolutionFileFormat_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!pConvolutionFileFormats.Contains(convolutionFileFormat.Text))
            {
                convolutionFileFormat.Text = String.Empty;
                MessageBox.Show("Item not in list!", "ERROR");
            }
        }

        /// <summary>
        /// After the text is cleared, Run falls back to AccurateAsync.
        /// </summary>
        private void Resampler_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!pResamplerQuality.Contains(resampler.Text))
            {
                resampler.Text = String.Empty;
                MessageBox.Show("Item not in list!", "ERROR");
            }
        }

        private void MultipleConvEnabled_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The designer Maximum is 0, so only 0 itself can reach this branch. It is reset to -0.1.
        /// </summary>
        private void Normalize_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (normalize.Value >= 0)
            {
                MessageBox.Show("The value must be less than 0!", "ERROR");
                normalize.Value = new decimal(-0.1);
            }
        }

        private void NormalizeEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (normalizeEnabled.Checked)
            {
                normalize.Enabled = true;
            }
            else
            {
                normalize.Enabled = false;
            }
        }

        /// <summary>
        /// Warning only. A positive gain is kept and written to the config.
        /// </summary>
        private void PreGain_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (preGain.Value > 0)
            {
                MessageBox.Show("Warning! Adding gain can cause clipping, use with caution.", "WARNING");
            }
        }

        /// <summary>
        /// The gain value is kept while the box is disabled, but Run writes it only while this is
        /// checked.
        /// </summary>
        private void PreGainEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (preGainEnabled.Checked)
            {
                preGain.Enabled = true;
            }
            else
            {
                preGain.Enabled = false;
            }
        }
    }
}
