// Stand-in for MVVM Light's Android platform part (GalaSoft.MvvmLight.Platform for monoandroid):
// the extension methods of GalaSoft.MvvmLight.Helpers.Extensions that the app calls.
// SetCommand finds the element's CLR event by name (e.g. "Click") through reflection, runs the
// command when it fires, and keeps the element's Enabled property equal to CanExecute.
// SetBinding makes a Binding that follows the source property's PropertyChanged.

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;

namespace GalaSoft.MvvmLight.Helpers
{
    public static class Extensions
    {
        public static void SetCommand(this object element, string eventName, ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            var updateEnabled = EnabledUpdater(element, () => command.CanExecute(null));
            AddHandler(element, eventName, () => command.Execute(null));
            command.CanExecuteChanged += (s, e) => updateEnabled();
        }

        public static void SetCommand<T>(this object element, string eventName, RelayCommand<T> command, Binding commandParameterBinding)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            if (commandParameterBinding == null)
            {
                throw new ArgumentNullException("commandParameterBinding");
            }

            // The parameter is the binding's value at the moment the event fires.
            var updateEnabled = EnabledUpdater(element, () => command.CanExecute(ParameterOf<T>(commandParameterBinding)));
            AddHandler(element, eventName, () => command.Execute(ParameterOf<T>(commandParameterBinding)));
            command.CanExecuteChanged += (s, e) => updateEnabled();
            commandParameterBinding.ValueChanged += (s, e) => updateEnabled();
        }

        public static Binding<T, T> SetBinding<T>(this object source, Expression<Func<T>> sourcePropertyExpression)
        {
            return new Binding<T, T>(sourcePropertyExpression);
        }

        static T ParameterOf<T>(Binding binding)
        {
            var value = binding.Value;
            return value == null ? default(T) : (T)value;
        }

        // Wires the named event (any delegate type) to the action.
        static void AddHandler(object element, string eventName, Action action)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            var eventInfo = element.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance);
            if (eventInfo == null)
            {
                throw new ArgumentException("Event not found: " + eventName + " on " + element.GetType().FullName, "eventName");
            }

            var invoke = eventInfo.EventHandlerType.GetMethod("Invoke");
            var parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            var body = Expression.Invoke(Expression.Constant(action));
            var handler = Expression.Lambda(eventInfo.EventHandlerType, body, parameters).Compile();
            eventInfo.AddEventHandler(element, handler);
        }

        // Sets Enabled = canExecute() now, and returns the action that sets it again (no-op for an
        // element without a writable Enabled property).
        static Action EnabledUpdater(object element, Func<bool> canExecute)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            var enabled = element.GetType().GetProperty("Enabled", BindingFlags.Public | BindingFlags.Instance);
            if (enabled == null || !enabled.CanWrite || enabled.PropertyType != typeof(bool))
            {
                return () => { };
            }

            Action update = () => enabled.SetValue(element, canExecute(), null);
            update();
            return update;
        }
    }
}
