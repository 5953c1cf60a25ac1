/*
 * Holds fixed English texts for dialog captions and user messages as const fields. Each value is
 * copied into the calling code at compile time, so changing one requires rebuilding those callers.
 */
namespace RecursiveAudioConverterGUI
{
    public class Language
    {
        public const string Error = "ERROR";
        public const string Warning = "WARNING";
        public const string NotInList = "Item not in list!";
        public const string TooHighValue = "The value must be less than 0!";
        public const string WarnGain = "Warning! Adding gain can cause clipping, use with caution.";
        public const string WrongInputFolder = "The input folder does not exists. Quitting";
        public const string WarnPickOutput = "You have to choose the output folder!";
    }
}
