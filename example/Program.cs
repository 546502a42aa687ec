using OpenCvSharp;
using System;
using System.Globalization;
using VisionSystem.Basic;
using VisionSystem.Core;
using VisionSystem.ExternTool10014_HK;

/// <summary>
/// Does the host's part: sets the current image, creates a tool, opens its dialog and prints the
/// tool's state. Arguments: [current image path] [offset X Y angle] [the tool's stored model image name].
/// </summary>
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        if (args.Length > 0)
            ToolFlowManager.Instance.CurrentImage = new ECVSImage(new Mat(args[0], ImreadModes.Unchanged));
        VisionTool.OffSetParam offSet = null;
        if (args.Length > 3)
            offSet = new VisionTool.OffSetParam { X = Number(args[1]), Y = Number(args[2]), Angle = Number(args[3]) };
        Class_ReadCode tool = new Class_ReadCode();
        if (args.Length > 4)
            tool.m_strModelImg = args[4];
        Console.WriteLine("Dialog result: " + new Form_ReadCode(tool, offSet).ShowDialog());
        Console.WriteLine("Model image: " + tool.m_strModelImg);
        Console.WriteLine($"Region: centre ({tool.m_rectROI.X}, {tool.m_rectROI.Y}), size {tool.m_rectROI.Width} x {tool.m_rectROI.Height}, angle {tool.m_rectROI.Angle}");
        Console.WriteLine("Grading standard: " + tool.m_ReadCodeDate.D2CodeIso);
    }

    static double Number(string text) => double.Parse(text, CultureInfo.InvariantCulture);
}
