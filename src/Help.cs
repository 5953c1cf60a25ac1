/*
 * Builds the help text for the converter's settings as a single string. GetMessage joins one entry
 * per option into blocks for processing, convolution, input and output, separated by blank lines,
 * and ends with a contact line. Nothing is stored between calls, so each call rebuilds the same
 * text.
 */
using System;
using System.Windows.Forms;

namespace RecursiveAudioConverterGUI
{
    /// <summary>
    /// The class is static because the text depends on no instance state, so callers use
    /// Help.GetMessage() directly.
    /// </summary>
    public static class Help
    {
        /// <summary>
        /// Every entry ends with Environment.NewLine, so line breaks follow the running platform's
        /// convention, which is "\r\n" on Windows. A lone NewLine between entries produces the
        /// blank line that separates the groups.
        /// </summary>
        public static string GetMessage()
        {
            // The text states rules that are not checked here. Impulse files are named "impulse"
            // plus the sample rate plus an extension, for example impulse44100.txt. Conversion to
            // DSD needs a 352.8 kHz impulse and no normalization. Input files are overwritten when
            // the output goes to the input directory in an unchanged format. Edits to this text
            // should keep those rules matching the converter.
            return "" +
                "- Threads: enter the number of CPU threads you want to use to convert the file. Do not exceed the number of logical threads in your CPU." + System.Environment.NewLine +
                "- PreGain: enable if you want to apply a gain value BEFORE processing the file." + System.Environment.NewLine +
                "- Normalize: enable to normalize the audio AFTER being processed at a target dB level. DO NOT use when converting to DSD!" + System.Environment.NewLine +
                "- Resampler: Fast -> lower CPU usage, may introduce noise at high frequencies. Normal -> all artifacts below -150 dB, recommended!. Slow -> very high CPU usage, all artifacts below -200 dB." + System.Environment.NewLine +
                "- Debug: enable to create a log file of the conversion. Useful when something goes wrong." + System.Environment.NewLine +
                System.Environment.NewLine +
                "- Apply convolution: enable to apply a convolution filter. The same filter will be applied on both channels." + System.Environment.NewLine +
                "- Use multiple convolution file: when disabled you must pick a single impulse to apply, the sample rate of the filter MUST match the output sample rate. When enabled you can specify a directory where multiple convolution files with different sample rates to be applied. This is useful when you convert multiple audio files with different sample rates. The impulses MUST be named with the following syntax \"impulse\"<samplerate>.<extension> . Example: impulse44100.txt, impulse192000.dbl. When you convert TO DSD the sample rate of the impulse must be 352.8 kHz." + System.Environment.NewLine +
                "- Convolution file format: supported formats are 32/64bit TXT, 32bit BIN, 64bit DBL." + System.Environment.NewLine +
                System.Environment.NewLine +
                "- Input Dir: select the input directory where the audio files are placed. All the subfolders will be scanned recursively." + System.Environment.NewLine +
                "- Input file format: select the input file format to convert. Only the files with the selected format will be processed." + System.Environment.NewLine +
                System.Environment.NewLine +
                "- Output Dir: select the output directory. You can choose between: # Save the files in the same directory of the input files (if the output format is the same as the input format, input files will be overwritten). # A subfolder of the input directory with a specified name. # A target fixed output directory." + System.Environment.NewLine +
                "- Output file format: the format to which files will be converted." + System.Environment.NewLine +
                "- Compression level: the compression level to use when the output file format lossless. With wav and dsf this setting won't be effective." + System.Environment.NewLine +
                "- Output bit depth: select the output bit depth of the processed file. Do not pick absurd value, like output to DSF at 32bit, or FLAC at 1bit, this won't work." + System.Environment.NewLine +
                "- Output sample rate: select the output sample rate of the processed file. Like output bit depth try to not create abominations! A 32bit FLAC with sample rate at DSD128 cannot exists!" + System.Environment.NewLine +
                System.Environment.NewLine +
                "To report a bug or to ask for help contact me at: info@converter-support.example";
        }
    }
}
