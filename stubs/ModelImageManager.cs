// Stands in for the host vision program's model image registry: the image files of one folder,
// each named by its file name without extension.
using System;
using System.IO;
using System.Linq;

namespace VisionSystem.ModelImageManager
{
    public class ModelImageManager
    {
        public delegate void ModelImageChangeDelegate(string name);

        /// <summary>
        /// Declared for the tool to subscribe to; the stand-in raises it nowhere.
        /// </summary>
        public event ModelImageChangeDelegate ModelImageChange;

        public static ModelImageManager Instance { get; } = new ModelImageManager();

        public string Folder { get; set; } = "ModelImages";

        public string[] Names => Files().Select(Path.GetFileNameWithoutExtension).ToArray();

        /// <summary>
        /// The path of the named model image's file; "" when there is none.
        /// </summary>
        public string GetModeImage(string name) =>
            Files().FirstOrDefault(file => string.Equals(Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase)) ?? "";

        private string[] Files() => Directory.Exists(Folder)
            ? Directory.GetFiles(Folder).Where(file => new[] { ".bmp", ".jpg", ".png" }.Contains(Path.GetExtension(file).ToLowerInvariant())).OrderBy(file => file).ToArray()
            : new string[0];
    }
}
