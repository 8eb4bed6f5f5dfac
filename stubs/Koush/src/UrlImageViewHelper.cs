// Stand-in for Koush's UrlImageViewHelper (the Xamarin binding of koush/UrlImageViewHelper):
// SetUrlDrawable shows the placeholder at once, then downloads the URL over HTTP in the background,
// decodes it through BitmapFactory and sets the bitmap on the view from the UI thread. A failed
// download or an undecodable answer leaves the placeholder.

using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Widget;

namespace Koush
{
    public static class UrlImageViewHelper
    {
        static readonly HttpClient client = new HttpClient();
        // The URL each view asked for last.
        static readonly ConditionalWeakTable<ImageView, string> requested = new ConditionalWeakTable<ImageView, string>();

        public static void SetUrlDrawable(ImageView imageView, string url, int defaultResource)
        {
            if (imageView == null)
            {
                throw new ArgumentNullException("imageView");
            }

            imageView.SetImageResource(defaultResource);
            // A recycled row asks for another URL: only the last one asked for is set.
            requested.AddOrUpdate(imageView, url ?? string.Empty);
            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            Task.Run(async () =>
            {
                Bitmap bitmap;
                try
                {
                    var bytes = await client.GetByteArrayAsync(url).ConfigureAwait(false);
                    bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
                }
                catch (Exception e)
                {
                    Console.WriteLine("UrlImageViewHelper: " + url + ": " + e.Message);
                    return;
                }
                if (bitmap == null)
                {
                    return;
                }

                imageView.Post(() =>
                {
                    string last;
                    if (requested.TryGetValue(imageView, out last) && last == url)
                    {
                        imageView.SetImageBitmap(bitmap);
                    }
                });
            });
        }
    }
}
