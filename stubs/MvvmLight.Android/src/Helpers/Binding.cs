// Stand-in for MVVM Light's Android platform part (GalaSoft.MvvmLight.Platform for monoandroid):
// GalaSoft.MvvmLight.Helpers.Binding, the non-generic base of the data bindings, which gives the
// current value to callers that don't know its type (SetCommand uses it as the command parameter).

using System;

namespace GalaSoft.MvvmLight.Helpers
{
    public abstract class Binding
    {
        /// <summary>
        /// The current value of the bound source.
        /// </summary>
        public abstract object Value { get; }

        /// <summary>
        /// Raised after the source's value changed.
        /// </summary>
        public event EventHandler ValueChanged;

        protected void RaiseValueChanged()
        {
            var handler = ValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
