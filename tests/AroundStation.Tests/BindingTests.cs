using Android.Content;
using Android.Graphics;
using Com.Evnenia.Airbi;
using IT.Norlarix.Android.Library.Imagezoom;
using Xunit;

namespace AroundStation.Tests
{
    /// <summary>The two Java bindings (002 Wi-Fi engine, 001 zoomable image view) on the JNI stand-in, called as the app calls them.</summary>
    public class BindingTests
    {
        [Fact]
        public void EngineComesFromGetInstanceAndJavaFieldsReadBack()
        {
            var context = new Context();
            var engine = ABEngine.GetInstance(context);
            Assert.NotNull(engine);
            Assert.Same(engine, ABEngine.GetInstance(context));
            Assert.Equal((int)ABEngine.InitReturnCode.OK, engine.Init());

            var service = new ABConnectivityService();
            service.WifiState = "CONNECTED";
            Assert.Equal("CONNECTED", service.WifiState);
        }

        [Fact]
        public void ImageViewTouchFromContextTakesZoomAndBitmap()
        {
            var view = new ImageViewTouch(new Context(), null);
            Assert.NotEqual(System.IntPtr.Zero, view.Handle);
            view.ZoomTo(5, 10, 20);
            view.SetImageBitmap(Bitmap.CreateBitmap(4, 3, Bitmap.Config.Argb8888));
            Assert.Equal(3, ((Android.Graphics.Drawables.BitmapDrawable)view.Drawable).Bitmap.Height);
        }
    }
}
