/*
 * Enumerates two ISO grading standards available for two-dimensional code reading.
 */
namespace VisionSystem.ExternTool10014_HK
{
    public enum D2CodeIso
    {
        ISO15415,
        ISO29158
    }
}
