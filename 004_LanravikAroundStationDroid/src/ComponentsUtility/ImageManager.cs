/*
 * Caches remote images as PNG files in the app's private "imageDir" directory and returns the
 * local path. GetUrlImage takes the file name from the last URL segment. It downloads and saves
 * the image only when that file doesn't exist yet, and returns the path either way.
 */
using System;
using Android.Graphics;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.Graphics.Drawables.Shapes;
using Android.Graphics.Drawables.ShapeDrawables;
using Android.Util;
using Android.Content.Res;
using System.Net;
using System.IO;
using Java.IO;

namespace Lanravik.AroundStation.Droid.ComponentsUtility
{
    public class ImageManager
    {
        public ImageManager()
        {
        }

        public static string GetUrlImage(Context ctx ,string url)
        {
            var cw = new ContextWrapper(ctx);

            // For ".../images/logo.png" this gives "logo.png", so two URLs with the same last
            // segment share one cache file.
            string s = url.Substring(url.LastIndexOf('/')+1);

            var dirPath = cw.GetDir("imageDir", Android.Content.FileCreationMode.Private);
            // The argument order puts the separator between the directory and the name, giving
            // dirPath + "/" + "logo.png" on Android.
            string fileName = string.Format("{0}{2}{1}",dirPath,s,Java.IO.File.Separator);

            //if file not exist create one 
            Bitmap b = null;
            Java.IO.File file = null;

            try
            {
                file = new Java.IO.File(fileName);
                // An existing file is reused without checking the server again.
                if (!file.Exists())
                {
                    //download the file 
                    b = GetImageBitmapFromUrl(url);
                    //save it
                    if (b != null)
                    {
                        // CreateNew throws if the file already exists; the catch below then
                        // disposes whatever was created.
                        using(var fs = new FileStream(fileName, FileMode.CreateNew))
                        {
                            // PNG is lossless, so the quality argument of 100 has no effect on the
                            // output.
                            b.Compress(Bitmap.CompressFormat.Png, 100, fs);
                        }
                        b.Dispose();
                    }
                }
                file.Dispose();
            }
            catch(System.Exception)
            {
                if(b != null)
                {
                    b.Dispose();
                }
                if(file != null)
                {
                    file.Dispose();
                }
            }
           
            return fileName;
        }

        /// <summary>
        /// Downloads the whole response into memory and decodes it. It returns null for an empty
        /// body or for bytes that aren't a decodable image, and network errors are thrown to the
        /// caller.
        /// </summary>
        private static Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap b = null;
            using (WebClient client = new WebClient())
            {                
                var bytes = client.DownloadData(url);
                if (bytes != null && bytes.Length > 0)
                {
                    b = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
                }
            }
            return b;
        }
    }
}
