using System.Drawing.Imaging;
using System.IO;

namespace Bradadex.PiXpert
{
    /// <summary>
    /// One source file in the batch list, with the format it is read as and the size and
    /// orientation its copy is written with. The list shows it by file name.
    /// </summary>
    public class BatchItem
    {
        private string _sourcePath;
        private ImageFormat _sourceFormat;
        private ImageSettings _settings;

        public BatchItem(string sourcePath)
        {
            _sourcePath = sourcePath;
            _sourceFormat = ImageFormat.Jpeg;
        }

        public string SourcePath
        {
            get { return _sourcePath; }
        }

        /// <summary>
        /// JPEG until AddFiles sets it from the file's extension.
        /// </summary>
        public ImageFormat SourceFormat
        {
            get { return _sourceFormat; }
            set { _sourceFormat = value; }
        }

        public ImageSettings Settings
        {
            get { return _settings; }
            set { _settings = value; }
        }

        public override string ToString()
        {
            return Path.GetFileName(_sourcePath);
        }
    }
}
