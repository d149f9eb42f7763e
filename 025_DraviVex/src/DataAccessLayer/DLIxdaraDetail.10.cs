/*
 * Produces a one-bit merchant logo. GetImage finds the user for a merchant and terminal pair,
 * downloads that user's logo into a local folder, and scales it to 288 pixels wide. It then
 * converts the image with BitmapTo1Bpp, saves it as a BMP and returns an open read stream to the
 * saved file. The partial class also reads logo and mail settings from application configuration
 * each time an instance is created.
 */
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Web.Configuration;
using DraviVex.DataAccessLayer;
using DraviVex.Entities;
using DraviVex.Utility;
using System.IO;
using System.Drawing;
using System.ServiceModel.Channels;
using System.Runtime.Remoting.Messaging;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using DraviVex.Models;
using System.Net.NetworkInformation;
namespace DraviVex.DataAccessLayer
{
    public partial class DLIxdaraDetail
    {
        public Stream GetImage(string MerchantId, string TerminalId)
        {
            GetImageRequest image = new GetImageRequest();
            image.MerchantId = MerchantId;
            image.TerminalId = TerminalId;

            string folderPath = @" ";
            string OriginalFileName = "";
            Stream fileContents = null;
            string ImagePath=string.Empty;
            
            try
            {
                using (IxdaRaEntities context = new IxdaRaEntities())
                {
                    // Only the first user matching both IDs is used. With no match, or no logo
                    // path, the method returns null.
                    User user = context.User.Where(x => x.CreditMerchantID == MerchantId && x.CreditTerminalID == TerminalId).FirstOrDefault();

                    if (user != null && user.LogoImagePath != null)
                    {
                         ImagePath = "https://merchant-images.example/" + user.UserId.ToString()+ "/Logo/" + user.LogoImagePath;

                        using (WebClient client = new WebClient())
                        {
                            // The download overwrites any earlier file for the same user, because
                            // the local name depends only on the user ID.
                            client.DownloadFile(new Uri(ImagePath),"D:\\ImageD\\"+user.UserId.ToString()+ "logo.jpeg");
                        }
                        
                        // Combining with the still-empty OriginalFileName leaves the downloaded
                        // file's path unchanged.
                        folderPath = Path.Combine("D:\\ImageD\\"+user.UserId.ToString()+ "logo.jpeg", OriginalFileName);

                        // Load and resize image
                        Image originalImage = Image.FromFile(folderPath);

                        int targetWidth = 288;
                        // Height keeps the aspect ratio using integer division, so a 600 by 300
                        // logo becomes 288 by 144.
                        int targetHeight = (targetWidth * originalImage.Height) / originalImage.Width;

                        Bitmap resizedImage = new Bitmap(targetWidth, targetHeight);
                        using (Graphics g = Graphics.FromImage(resizedImage))
                        {
                            // Clearing to white first means transparent areas of the logo end up
                            // white before the brightness threshold is applied.
                            g.Clear(Color.White);
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            g.DrawImage(originalImage, 0, 0, targetWidth, targetHeight);
                        }
                        originalImage.Dispose();

                        // Convert to 1-bit mono BMP
                        string imageName = System.IO.Path.GetFileNameWithoutExtension(folderPath);
                        var physicalPath = System.IO.Path.Combine("D:\\ImageD\\", "");
                        Bitmap monoImage = BitmapTo1Bpp(resizedImage);

                        // Save converted BMP
                        monoImage.Save(Path.Combine(physicalPath, "Converted1Bit_" + imageName + ".bmp"), ImageFormat.Bmp);
                        
                        OriginalFileName = System.IO.Path.GetFileName("Converted1Bit_" + imageName + ".bmp");
                        folderPath = Path.Combine("D:\\ImageD\\", OriginalFileName);
                        
                        // The stream stays open after return, so the caller must dispose it.
                        // Setting the content type needs a current WCF web operation context,
                        // because Current is null outside one.
                        FileStream stream = File.OpenRead(folderPath);

                        System.ServiceModel.Web.WebOperationContext.Current.OutgoingResponse.ContentType = "image/bmp";
                        fileContents = stream;
                    }
                    else
                    {
                        ImagePath= "User not uploaded their logo" ;

                        fileContents = null;
                    }
                }
            }
            catch (Exception)
            {             
                throw;
            }
            return fileContents;
        }
        /// <summary>
        /// Packs each row into (w + 7) / 8 bytes, most significant bit first, and a pixel whose
        /// brightness is at least 0.35 sets its bit. At width 288 each row uses 36 bytes, and x = 9
        /// sets 0x40 in byte 1. Each row is copied to Scan0 + Stride * y, and Stride can exceed the
        /// packed length, in which case the trailing padding bytes are not written.
        /// </summary>
        public static Bitmap BitmapTo1Bpp(Bitmap img)
        {
            int w = img.Width;
            int h = img.Height;
            var bmp = new Bitmap(w, h, PixelFormat.Format1bppIndexed);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);
            byte[] scan = new byte[(w + 7) / 8];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    // Each byte is cleared when its first pixel is reached, so bits from the
                    // previous row never carry over.
                    if (x % 8 == 0) scan[x / 8] = 0;
                    if (img.GetPixel(x, y).GetBrightness() >= 0.35)
                        scan[x / 8] |= (byte)(0x80 >> (x % 8));
                }
                Marshal.Copy(scan, 0, (IntPtr)((long)data.Scan0 + data.Stride * y), scan.Length);
            }
            bmp.UnlockBits(data);
            return bmp;
        }
        ///<summary>
        ///Declare Private Variable
        ///<summary>
        string iosImageURL = System.Configuration.ConfigurationManager.AppSettings["A_IxdaraLogoImagepath"];
        /// <summary>
        /// These settings are read from configuration each time an instance is created, and a
        /// missing key gives null.
        /// </summary>
        string mailFrom = System.Configuration.ConfigurationManager.AppSettings["A_InvoiceMailFrom"];
        string mailPassword = System.Configuration.ConfigurationManager.AppSettings["A_InvoiceMailPassword"];
        string mailHost = System.Configuration.ConfigurationManager.AppSettings["A_MailHost"];
        string mailPort = System.Configuration.ConfigurationManager.AppSettings["A_MailPort"];
        string mailEnableSSL = System.Configuration.ConfigurationManager.AppSettings["A_MailEnableSSL"];

        //for aws mail integration
        string awsMailUserId = System.Configuration.ConfigurationManager.AppSettings["MailUserId"];
        string awsMailSenderPassword = System.Configuration.ConfigurationManager.AppSettings["MailSenderPassword"];

    }
}
