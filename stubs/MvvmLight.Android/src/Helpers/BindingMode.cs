// Stand-in for MVVM Light's Android platform part (GalaSoft.MvvmLight.Platform for monoandroid):
// the binding mode of GalaSoft.MvvmLight.Helpers.Binding. The app only binds with the default mode.

namespace GalaSoft.MvvmLight.Helpers
{
    public enum BindingMode
    {
        /// <summary>
        /// The binding follows its source: it reads the value again on every change.
        /// </summary>
        Default
    }
}
