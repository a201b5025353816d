/*
 * CTemplateImage holds one image's bytes, file name and two directory names.
 * CTemplateImagesContainer collects images and can write them to disk. SaveImagesInFolder wipes
 * and recreates the target folder, then writes each image to
 * path/RuleDirName/SecondDirName/Images/Name, creating directories as needed. ImageExists checks
 * only file names, case-insensitively, and ignores the directories.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace ER.Shared.Settings
{
    [Serializable]
    public class CTemplateImage
    {
        public CTemplateImage(byte[] imageBytes, string name, string ruleDirName, string secondDirName)
        {
            ImageBytes = imageBytes;
            Name = name;
            RuleDirName = ruleDirName;
            SecondDirName = secondDirName;
        }

        public byte[] ImageBytes
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string RuleDirName
        {
            get;
            set;
        }

        public string SecondDirName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// This class is only for the purpose of template exporters/ template editor in order to store all images internal templates
    /// </summary>
    [Serializable]
    public class CTemplateImagesContainer : List<CTemplateImage>
    {
        public void SaveImagesInFolder(string path)
        {
            if(Directory.Exists(path))
            {
                // Everything already under path is deleted recursively before the folder is
                // recreated.
                Directory.Delete(path, true);
                Directory.CreateDirectory(path);
            }
            else
            {
                Directory.CreateDirectory(path);
            }

            foreach (CTemplateImage image in this)
            {
                string targetDirPath = Path.Combine(image.RuleDirName, image.SecondDirName);
                string imagesPath = Path.Combine(path, targetDirPath, "Images");
                if (!Directory.Exists(imagesPath))
                    Directory.CreateDirectory(imagesPath);

                // FileMode.Create overwrites an existing file, so two images with the same
                // directories and name leave only the later one on disk.
                using (FileStream fs = new FileStream(Path.Combine(imagesPath, image.Name), FileMode.Create))
                {
                    fs.Write(image.ImageBytes, 0, image.ImageBytes.Length);
                }
            }
        }

        public bool ImageExists(string strFilename)
        {
            foreach (CTemplateImage elem in this)
            {
                // Images in different directories count as the same image if their names match.
                if (String.Compare(elem.Name, strFilename, true) == 0)
                    return true;
            }
            return false;
        }
    }
}
