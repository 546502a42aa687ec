using System.ComponentModel;

namespace VisionSystem.ExternTool10014_HK
{
    /// <summary>
    /// The reader settings that the dialog's property grid shows.
    /// </summary>
    public class ReadCodeDate
    {
        [Description("Print-quality grading standard")]
        public D2CodeIso D2CodeIso { get; set; } = D2CodeIso.ISO15415;

        /// <summary>
        /// The dialog's copy, so that edits reach the tool only on Save.
        /// </summary>
        public ReadCodeDate Clone() => (ReadCodeDate)MemberwiseClone();
    }
}
