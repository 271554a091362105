using System;
using System.Windows.Media;
using System.Windows;
using System.Windows.Media.Imaging;
using System.IO;

namespace Valnenia.WordToXamlLibrary
{
    internal class Imaging
    {
        /// <summary>
        /// Left null by the resource constructor, so an empty value is what switches both methods
        /// to resource mode.
        /// </summary>
        private string directory;
        private ResourceDictionary resources;

        internal Imaging(string directory)
        {
            this.directory = directory;
        }

        internal Imaging(ResourceDictionary resources)
        {
            this.resources = resources;
        }

        public string CopyImage(string fileName)
        {
            if (fileName.StartsWith("file:///"))
            {
                fileName = fileName.Substring(8);
            }

            if (!File.Exists(fileName))
            {
                return String.Empty;
            }

            // Only the bare name is kept, so same-named pictures from different folders share one
            // key or target, and the overwrite flag below lets the later copy win.
            string sourcePath = Path.GetFileName(fileName);

            if (String.IsNullOrEmpty(directory))
            {
                BitmapImage image = new BitmapImage(new Uri(fileName));
                // A picture placed twice replaces its earlier entry.
                resources[sourcePath] = image;
                return "{DynamicResource " + sourcePath + "}";
            }

            string newPath = directory + @"\" + sourcePath;
            string containingPath = Path.GetDirectoryName(newPath);

            if (!Directory.Exists(containingPath))
            {
                Directory.CreateDirectory(containingPath);
            }

            File.Copy(fileName, newPath, true);

            return sourcePath;
        }

        public string SaveImage(string fileName, string base64)
        {
            byte[] rawImage = Convert.FromBase64String(base64);

            using (MemoryStream stream = new MemoryStream(rawImage))
            {
                if (String.IsNullOrEmpty(directory))
                {
                    BitmapImage image = new BitmapImage();
                    image.BeginInit();
                    // OnLoad makes EndInit read every byte at once, before the using block
                    // disposes the stream the bitmap was fed from.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                    resources[fileName] = image;
                    return "{DynamicResource " + fileName + "}";
                }

                using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream))
                {
                    // A name may carry subfolders written with '/', which become backslashes. A
                    // result like "..\x.png" that resolves outside the directory is refused below.
                    string newPath = directory + @"\" + fileName.Replace('/', '\\');
                    if (!IsInsideDirectory(newPath))
                    {
                        return String.Empty;
                    }

                    string containingPath = Path.GetDirectoryName(newPath);
                    if (!Directory.Exists(containingPath))
                    {
                        Directory.CreateDirectory(containingPath);
                    }

                    image.Save(newPath);

                    return fileName;
                }
            }
        }

        private bool IsInsideDirectory(string path)
        {
            // The trailing separator stops "C:\out" from matching "C:\output\x.png". Case is
            // ignored in the comparison.
            string basePath = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }

    public interface IProgress
    {
        void StepProgress(string statusText);
    }
}
