using System;
using System.IO;
using System.Web;

namespace MobileApp.Utility
{
    public class FileManager
    {
        /// <summary>
        ///  Save the File in folder and return true if successfully saved.
        /// </summary>
        public bool SaveFile(Byte[] pFileBytes, String pFilePath, String pFileName)
        {
            bool blnResult = false;
            FileStream objfilestream = null;
            try
            {
                if (!string.IsNullOrEmpty(pFilePath))
                {
                    // set file Path.
                    if (!string.IsNullOrEmpty(pFileName))
                    {
                        String strFullFilePath = pFilePath + pFileName;
                        objfilestream = new FileStream(strFullFilePath, FileMode.Create,
                        FileAccess.ReadWrite);
                        using (FileStream sourceStream = objfilestream)
                        {
                            sourceStream.Write(pFileBytes, 0, pFileBytes.Length);
                            blnResult = true;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            return blnResult;
        }


        /// <summary>
        /// Get File as a Byte Array
        /// </summary>
        public byte[] GetFileFromFolder(string FilePath, string filename)
        {
            byte[] result = new byte[0];
            if (File.Exists(FilePath + filename))
            {
                return File.ReadAllBytes(FilePath + filename);
            }
            return result;
        }

        /// <summary>
        /// Delete File From Folder.
        /// </summary>
        public bool DeleteFileFromFolder(string FilePath, string filename)
        {
            bool isDeleted = false;
            if (File.Exists(FilePath + filename))
            {
                File.Delete(FilePath + filename);
                if (!File.Exists(FilePath + filename))
                {
                    isDeleted = true;
                }
            }
            else
            {
                isDeleted = true;
            }
            return isDeleted;
        }

        /// <summary>
        /// Get the File Size in GB, MB or KB
        /// </summary>
        public string GetSizeInMemory(long bytesize)
        {

            string[] sizes = { "B", "KB", "MB", "GB", "TB" };

            // Convert bytesize to a double


            double len = Convert.ToDouble(bytesize);


            int order = 0;

            // Calculate the size

            while (len >= 1024 && order < sizes.Length - 1)
            {

                order++;

                len /= 1024;

            }

            // The result will be in format xx.xx 

            return String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:0.##} {1}", len, sizes[order]);

        }
    }
}
