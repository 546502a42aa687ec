// Stands in for the host vision program's tool flow.
using VisionSystem.Basic;

namespace VisionSystem.Core
{
    public class ToolFlowManager
    {
        public static ToolFlowManager Instance { get; } = new ToolFlowManager();

        /// <summary>
        /// The flow's latest image; null until the host sets it.
        /// </summary>
        public ECVSImage CurrentImage { get; set; }
    }
}
