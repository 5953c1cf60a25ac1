namespace RecursiveAudioConverterGUI
{
    partial class RACForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RACForm));
            this.labelThreads = new System.Windows.Forms.Label();
            this.threadsNum = new System.Windows.Forms.NumericUpDown();
            this.pickInputDir = new System.Windows.Forms.Button();
            this.inputDir = new System.Windows.Forms.TextBox();
            this.pickOutputDir = new System.Windows.Forms.Button();
            this.outputDir = new System.Windows.Forms.TextBox();
            this.preGain = new System.Windows.Forms.NumericUpDown();
            this.normalize = new System.Windows.Forms.NumericUpDown();
            this.labelInputFileFormat = new System.Windows.Forms.Label();
            this.inputFileFormat = new System.Windows.Forms.ComboBox();
            this.labelOutputFileFormat = new System.Windows.Forms.Label();
            this.outputFileFormat = new System.Windows.Forms.ComboBox();
            this.convolutionEnabled = new System.Windows.Forms.CheckBox();
            this.pickImpulse = new System.Windows.Forms.Button();
            this.convDir = new System.Windows.Forms.TextBox();
            this.multipleConvEnabled = new System.Windows.Forms.CheckBox();
            this.labelResamplerQuality = new System.Windows.Forms.Label();
            this.resampler = new System.Windows.Forms.ComboBox();
            this.labelConvFileFormat = new System.Windows.Forms.Label();
            this.convolutionFileFormat = new System.Windows.Forms.ComboBox();
            this.labelCompressionLvl = new System.Windows.Forms.Label();
            this.compressionLevel = new System.Windows.Forms.ComboBox();
            this.debugEnabled = new System.Windows.Forms.CheckBox();
            this.labelOutputBitDepth = new System.Windows.Forms.Label();
            this.outputBitDepth = new System.Windows.Forms.ComboBox();
            this.labelOutputSampleRate = new System.Windows.Forms.Label();
            this.outputSampleRate = new System.Windows.Forms.ComboBox();
            this.start = new System.Windows.Forms.Button();
            this.preGainEnabled = new System.Windows.Forms.CheckBox();
            this.normalizeEnabled = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.sameDirEnabled = new System.Windows.Forms.CheckBox();
            this.subfolderDirEnabled = new System.Windows.Forms.CheckBox();
            this.subfolderName = new System.Windows.Forms.TextBox();
            this.fixedDirEnabled = new System.Windows.Forms.CheckBox();
            this.help = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.threadsNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelThreads
            // 
            resources.ApplyResources(this.labelThreads, "labelThreads");
            this.labelThreads.Name = "labelThreads";
            // 
            // threadsNum
            // 
            resources.ApplyResources(this.threadsNum, "threadsNum");
            this.threadsNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.threadsNum.Name = "threadsNum";
            this.threadsNum.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // pickInputDir
            // 
            resources.ApplyResources(this.pickInputDir, "pickInputDir");
            this.pickInputDir.Name = "pickInputDir";
            this.pickInputDir.UseVisualStyleBackColor = true;
            // 
            // inputDir
            // 
            resources.ApplyResources(this.inputDir, "inputDir");
            this.inputDir.Name = "inputDir";
            // 
            // pickOutputDir
            // 
            resources.ApplyResources(this.pickOutputDir, "pickOutputDir");
            this.pickOutputDir.Name = "pickOutputDir";
            this.pickOutputDir.UseVisualStyleBackColor = true;
            // 
            // outputDir
            // 
            resources.ApplyResources(this.outputDir, "outputDir");
            this.outputDir.Name = "outputDir";
            // 
            // preGain
            // 
            this.preGain.DecimalPlaces = 1;
            this.preGain.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.preGain, "preGain");
            this.preGain.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.preGain.Name = "preGain";
            // 
            // normalize
            // 
            this.normalize.DecimalPlaces = 1;
            this.normalize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.normalize, "normalize");
            this.normalize.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.normalize.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.normalize.Name = "normalize";
            // 
            // labelInputFileFormat
            // 
            resources.ApplyResources(this.labelInputFileFormat, "labelInputFileFormat");
            this.labelInputFileFormat.Name = "labelInputFileFormat";
            // 
            // inputFileFormat
            // 
            this.inputFileFormat.FormattingEnabled = true;
            resources.ApplyResources(this.inputFileFormat, "inputFileFormat");
            this.inputFileFormat.Name = "inputFileFormat";
            // 
            // labelOutputFileFormat
            // 
            resources.ApplyResources(this.labelOutputFileFormat, "labelOutputFileFormat");
            this.labelOutputFileFormat.Name = "labelOutputFileFormat";
            // 
            // outputFileFormat
            // 
            this.outputFileFormat.FormattingEnabled = true;
            resources.ApplyResources(this.outputFileFormat, "outputFileFormat");
            this.outputFileFormat.Name = "outputFileFormat";
            // 
            // convolutionEnabled
            // 
            resources.ApplyResources(this.convolutionEnabled, "convolutionEnabled");
            this.convolutionEnabled.Name = "convolutionEnabled";
            this.convolutionEnabled.UseVisualStyleBackColor = true;
            // 
            // pickImpulse
            // 
            resources.ApplyResources(this.pickImpulse, "pickImpulse");
            this.pickImpulse.Name = "pickImpulse";
            this.pickImpulse.UseVisualStyleBackColor = true;
            // 
            // convDir
            // 
            resources.ApplyResources(this.convDir, "convDir");
            this.convDir.Name = "convDir";
            // 
            // multipleConvEnabled
            // 
            resources.ApplyResources(this.multipleConvEnabled, "multipleConvEnabled");
            this.multipleConvEnabled.Name = "multipleConvEnabled";
            this.multipleConvEnabled.UseVisualStyleBackColor = true;
            // 
            // labelResamplerQuality
            // 
            resources.ApplyResources(this.labelResamplerQuality, "labelResamplerQuality");
            this.labelResamplerQuality.Name = "labelResamplerQuality";
            // 
            // resampler
            // 
            this.resampler.FormattingEnabled = true;
            resources.ApplyResources(this.resampler, "resampler");
            this.resampler.Name = "resampler";
            // 
            // labelConvFileFormat
            // 
            resources.ApplyResources(this.labelConvFileFormat, "labelConvFileFormat");
            this.labelConvFileFormat.Name = "labelConvFileFormat";
            // 
            // convolutionFileFormat
            // 
            this.convolutionFileFormat.FormattingEnabled = true;
            resources.ApplyResources(this.convolutionFileFormat, "convolutionFileFormat");
            this.convolutionFileFormat.Name = "convolutionFileFormat";
            // 
            // labelCompressionLvl
            // 
            resources.ApplyResources(this.labelCompressionLvl, "labelCompressionLvl");
            this.labelCompressionLvl.Name = "labelCompressionLvl";
            // 
            // compressionLevel
            // 
            this.compressionLevel.FormattingEnabled = true;
            resources.ApplyResources(this.compressionLevel, "compressionLevel");
            this.compressionLevel.Name = "compressionLevel";
            // 
            // debugEnabled
            // 
            resources.ApplyResources(this.debugEnabled, "debugEnabled");
            this.debugEnabled.Name = "debugEnabled";
            this.debugEnabled.UseVisualStyleBackColor = true;
            // 
            // labelOutputBitDepth
            // 
            resources.ApplyResources(this.labelOutputBitDepth, "labelOutputBitDepth");
            this.labelOutputBitDepth.Name = "labelOutputBitDepth";
            // 
            // outputBitDepth
            // 
            this.outputBitDepth.FormattingEnabled = true;
            resources.ApplyResources(this.outputBitDepth, "outputBitDepth");
            this.outputBitDepth.Name = "outputBitDepth";
            // 
            // labelOutputSampleRate
            // 
            resources.ApplyResources(this.labelOutputSampleRate, "labelOutputSampleRate");
            this.labelOutputSampleRate.Name = "labelOutputSampleRate";
            // 
            // outputSampleRate
            // 
            this.outputSampleRate.FormattingEnabled = true;
            resources.ApplyResources(this.outputSampleRate, "outputSampleRate");
            this.outputSampleRate.Name = "outputSampleRate";
            // 
            // start
            // 
            resources.ApplyResources(this.start, "start");
            this.start.Name = "start";
            this.start.UseVisualStyleBackColor = true;
            // 
            // preGainEnabled
            // 
            resources.ApplyResources(this.preGainEnabled, "preGainEnabled");
            this.preGainEnabled.Name = "preGainEnabled";
            this.preGainEnabled.UseVisualStyleBackColor = true;
            // 
            // normalizeEnabled
            // 
            resources.ApplyResources(this.normalizeEnabled, "normalizeEnabled");
            this.normalizeEnabled.Name = "normalizeEnabled";
            this.normalizeEnabled.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.normalizeEnabled);
            this.groupBox1.Controls.Add(this.preGainEnabled);
            this.groupBox1.Controls.Add(this.debugEnabled);
            this.groupBox1.Controls.Add(this.resampler);
            this.groupBox1.Controls.Add(this.labelResamplerQuality);
            this.groupBox1.Controls.Add(this.normalize);
            this.groupBox1.Controls.Add(this.preGain);
            this.groupBox1.Controls.Add(this.threadsNum);
            this.groupBox1.Controls.Add(this.labelThreads);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.inputFileFormat);
            this.groupBox2.Controls.Add(this.labelInputFileFormat);
            this.groupBox2.Controls.Add(this.inputDir);
            this.groupBox2.Controls.Add(this.pickInputDir);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.fixedDirEnabled);
            this.groupBox3.Controls.Add(this.subfolderName);
            this.groupBox3.Controls.Add(this.subfolderDirEnabled);
            this.groupBox3.Controls.Add(this.sameDirEnabled);
            this.groupBox3.Controls.Add(this.compressionLevel);
            this.groupBox3.Controls.Add(this.labelCompressionLvl);
            this.groupBox3.Controls.Add(this.outputFileFormat);
            this.groupBox3.Controls.Add(this.labelOutputFileFormat);
            this.groupBox3.Controls.Add(this.outputSampleRate);
            this.groupBox3.Controls.Add(this.outputDir);
            this.groupBox3.Controls.Add(this.labelOutputSampleRate);
            this.groupBox3.Controls.Add(this.pickOutputDir);
            this.groupBox3.Controls.Add(this.outputBitDepth);
            this.groupBox3.Controls.Add(this.labelOutputBitDepth);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.convolutionFileFormat);
            this.groupBox4.Controls.Add(this.labelConvFileFormat);
            this.groupBox4.Controls.Add(this.multipleConvEnabled);
            this.groupBox4.Controls.Add(this.convDir);
            this.groupBox4.Controls.Add(this.pickImpulse);
            this.groupBox4.Controls.Add(this.convolutionEnabled);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // sameDirEnabled
            // 
            resources.ApplyResources(this.sameDirEnabled, "sameDirEnabled");
            this.sameDirEnabled.Name = "sameDirEnabled";
            this.sameDirEnabled.UseVisualStyleBackColor = true;
            // 
            // subfolderDirEnabled
            // 
            resources.ApplyResources(this.subfolderDirEnabled, "subfolderDirEnabled");
            this.subfolderDirEnabled.Name = "subfolderDirEnabled";
            this.subfolderDirEnabled.UseVisualStyleBackColor = true;
            // 
            // subfolderName
            // 
            resources.ApplyResources(this.subfolderName, "subfolderName");
            this.subfolderName.Name = "subfolderName";
            // 
            // fixedDirEnabled
            // 
            resources.ApplyResources(this.fixedDirEnabled, "fixedDirEnabled");
            this.fixedDirEnabled.Name = "fixedDirEnabled";
            this.fixedDirEnabled.UseVisualStyleBackColor = true;
            // 
            // help
            // 
            resources.ApplyResources(this.help, "help");
            this.help.Name = "help";
            this.help.UseVisualStyleBackColor = true;
            // 
            // RACForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.help);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.start);
            this.HelpButton = true;
            this.Name = "RACForm";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.threadsNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label labelThreads;
        private System.Windows.Forms.NumericUpDown threadsNum;
        private System.Windows.Forms.Button start;
        private System.Windows.Forms.ComboBox outputSampleRate;
        private System.Windows.Forms.Label labelOutputSampleRate;
        private System.Windows.Forms.ComboBox outputBitDepth;
        private System.Windows.Forms.Label labelOutputBitDepth;
        private System.Windows.Forms.CheckBox debugEnabled;
        private System.Windows.Forms.ComboBox compressionLevel;
        private System.Windows.Forms.Label labelCompressionLvl;
        private System.Windows.Forms.ComboBox convolutionFileFormat;
        private System.Windows.Forms.Label labelConvFileFormat;
        private System.Windows.Forms.ComboBox resampler;
        private System.Windows.Forms.Label labelResamplerQuality;
        private System.Windows.Forms.CheckBox multipleConvEnabled;
        private System.Windows.Forms.TextBox convDir;
        private System.Windows.Forms.Button pickImpulse;
        private System.Windows.Forms.CheckBox convolutionEnabled;
        private System.Windows.Forms.ComboBox outputFileFormat;
        private System.Windows.Forms.Label labelOutputFileFormat;
        private System.Windows.Forms.ComboBox inputFileFormat;
        private System.Windows.Forms.Label labelInputFileFormat;
        private System.Windows.Forms.NumericUpDown normalize;
        private System.Windows.Forms.NumericUpDown preGain;
        private System.Windows.Forms.TextBox outputDir;
        private System.Windows.Forms.Button pickOutputDir;
        private System.Windows.Forms.TextBox inputDir;
        private System.Windows.Forms.Button pickInputDir;
        private System.Windows.Forms.CheckBox normalizeEnabled;
        private System.Windows.Forms.CheckBox preGainEnabled;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox fixedDirEnabled;
        private System.Windows.Forms.TextBox subfolderName;
        private System.Windows.Forms.CheckBox subfolderDirEnabled;
        private System.Windows.Forms.CheckBox sameDirEnabled;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button help;
    }
}
