using Android.Graphics;
using Lanravik.AroundStation.Droid.ComponentsUtility;

namespace Lanravik.AroundStation.Droid.Helper
{
    /// <summary>
    /// Bitmap helpers for image views.
    /// </summary>
    public static class ImageViewHelper
    {
        /// <summary>
        /// Loads the photo (downloaded once into the image folder) and returns a copy with its
        /// corners rounded by the given radius, or null when the photo can't be read.
        /// </summary>
        public static Bitmap GetRoundedCornerBitmap(string photoUrl, int radius)
        {
            string path = ImageManager.GetUrlImage(Android.App.Application.Context, photoUrl);
            Bitmap bitmap = BitmapFactory.DecodeFile(path);
            if (bitmap == null)
                return null;

            Bitmap output = Bitmap.CreateBitmap(bitmap.Width, bitmap.Height, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(output);
            Paint paint = new Paint();
            paint.AntiAlias = true;
            Rect rect = new Rect(0, 0, bitmap.Width, bitmap.Height);

            canvas.DrawRoundRect(new RectF(rect), radius, radius, paint);
            paint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.SrcIn));
            canvas.DrawBitmap(bitmap, rect, rect, paint);
            bitmap.Dispose();
            return output;
        }
    }
}
