/*
 * Decodes a base64 image sent as a data URL, saves it as a JPEG under the IOSItemImages folder
 * with a random name, and optionally deletes a previous image there. UploadMerchantBackGroundImage
 * builds the random part of the name from two Get6Digits calls, passes the stripped base64 text to
 * SaveBase64ToImage, then handles the old file. All errors are swallowed, and the caller learns
 * the outcome only from the returned file name.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Web.Hosting;
using System.Security.Cryptography;

namespace ElvaDor.Utility
{
    public class SaveBackgroundImage
    {
        public string UploadMerchantBackGroundImage(string BackgroundImage, string OldImage = null)
        {
            string UploadFileName = string.Empty;
            try
            {
                // Each Get6Digits call returns six characters, so the concatenation is twelve and
                // Substring(4, 8) keeps its last eight. For example, "123456" + "789012" gives
                // "56789012".
                String randomNumber = Convert.ToString(Get6Digits() + Get6Digits()).ToString().Substring(4, 8);
                if (!string.IsNullOrEmpty(BackgroundImage))
                {
                    // Only png, jpg and jpeg data URL prefixes are removed; any other prefix stays
                    // in the text, decoding fails, and the name comes back empty.
                    UploadFileName = SaveBase64ToImage(BackgroundImage.Replace("data:image/png;base64,", "").Replace("data:image/jpg;base64,", "").Replace("data:image/jpeg;base64,", ""), randomNumber);
                }

                if (!string.IsNullOrEmpty(OldImage))
                {
                    // The folder is normalised to end with a separator so the prefix check below
                    // only deletes files inside it; an OldImage such as "..\x" resolves outside
                    // the folder and is skipped.
                    String imageFolder = Path.GetFullPath(HostingEnvironment.MapPath("\\IOSItemImages\\")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    String fileFullPath = Path.GetFullPath(Path.Combine(imageFolder, OldImage));

                    if (fileFullPath.StartsWith(imageFolder, StringComparison.OrdinalIgnoreCase) && File.Exists(fileFullPath))
                    { File.Delete(fileFullPath); }
                }
            }
            catch
            { }
            // The result is empty when no image was given or saving failed; if only the delete
            // throws, the new name is still returned.
            return UploadFileName;
        }

        #region Private functions
        private string SaveBase64ToImage(string base64String, string randomNumber)
        {
            string UploadFileName = string.Empty;
            try
            {
                byte[] bytes = Convert.FromBase64String(base64String);

                using (MemoryStream rawData = new MemoryStream(bytes, 0, bytes.Length))
                {
                    rawData.Write(bytes, 0, bytes.Length);
                    // Decoding here throws for bytes that are not a readable image, and the catch
                    // turns that into an empty name.
                    Image file = Image.FromStream(rawData, true);
                    rawData.Flush();

                    // Whatever the source format, the file is always named and stored as JPEG.
                    UploadFileName = "image_" + randomNumber + ".jpeg";

                    string fullPath = HostingEnvironment.MapPath("\\IOSItemImages\\" + UploadFileName);
                    file.Save(fullPath, ImageFormat.Jpeg);
                }
            }
            catch { UploadFileName = string.Empty; }

            return UploadFileName;
        }
        #endregion

        #region PRIVATE METHODS

        private String Get6Digits()
        {
            uint val;

            int resultval = 0;
            do
            {
                byte[] _uint32Buffer = new byte[4];
                using (var rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(_uint32Buffer);
                }
                // The loop repeats while the zero-padded value starts with 0, so for example 42
                // ("000042") is redrawn; results fall between 100000 and 999999.
                val = BitConverter.ToUInt32(_uint32Buffer, 0) % 1000000;
                resultval = Convert.ToInt32(string.Format("{0:D6}", val).Substring(0, 1));
            } while (resultval < 1);

            return string.Format("{0:D6}", val);
        }
        #endregion
    }

}
