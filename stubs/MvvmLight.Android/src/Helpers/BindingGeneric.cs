// Stand-in for MVVM Light's Android platform part (GalaSoft.MvvmLight.Platform for monoandroid):
// GalaSoft.MvvmLight.Helpers.Binding<TSource, TTarget>, a binding to a property reached through a
// member expression such as () => ViewModel.CurrentStation. It listens to PropertyChanged on every
// object of the chain that raises it, so a change of the property or of an owner on the way to it
// is seen; each change reads the value again and runs the WhenSourceChanges actions.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace GalaSoft.MvvmLight.Helpers
{
    public class Binding<TSource, TTarget> : Binding
    {
        readonly Expression rootExpression;
        readonly List<MemberInfo> members = new List<MemberInfo>();
        readonly List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>> listeners =
            new List<KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>>();
        readonly List<Action> sourceChangedActions = new List<Action>();

        public Binding(Expression<Func<TSource>> sourcePropertyExpression)
        {
            if (sourcePropertyExpression == null)
            {
                throw new ArgumentNullException("sourcePropertyExpression");
            }

            // () => a.b.c: the members c, b, a from the end, down to the root (a constant or a
            // captured variable's holder).
            var expression = sourcePropertyExpression.Body;
            while (expression is MemberExpression)
            {
                var member = (MemberExpression)expression;
                members.Insert(0, member.Member);
                if (member.Expression == null)
                {
                    // A static member: it is its own root.
                    break;
                }
                expression = member.Expression;
            }
            if (members.Count == 0)
            {
                throw new ArgumentException("The binding needs a property expression, such as () => Model.Property.", "sourcePropertyExpression");
            }
            rootExpression = expression is MemberExpression ? null : expression;

            Listen();
        }

        /// <summary>
        /// The source's value; null when an owner on the way is null.
        /// </summary>
        public override object Value
        {
            get
            {
                object current = RootValue();
                for (var i = 0; i < members.Count; i++)
                {
                    if (current == null && !IsStatic(members[i]))
                    {
                        return null;
                    }
                    current = GetMemberValue(members[i], current);
                }
                return current;
            }
        }

        /// <summary>
        /// Runs the action now and after every change of the source.
        /// </summary>
        public Binding<TSource, TTarget> WhenSourceChanges(Action callback)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            sourceChangedActions.Add(callback);
            callback();
            return this;
        }

        object RootValue()
        {
            if (rootExpression == null)
            {
                return null;
            }
            var constant = rootExpression as ConstantExpression;
            if (constant != null)
            {
                return constant.Value;
            }
            return Expression.Lambda<Func<object>>(Expression.Convert(rootExpression, typeof(object))).Compile()();
        }

        static bool IsStatic(MemberInfo member)
        {
            var field = member as FieldInfo;
            if (field != null)
            {
                return field.IsStatic;
            }
            var getter = ((PropertyInfo)member).GetGetMethod(true);
            return getter != null && getter.IsStatic;
        }

        static object GetMemberValue(MemberInfo member, object owner)
        {
            var field = member as FieldInfo;
            if (field != null)
            {
                return field.GetValue(owner);
            }
            return ((PropertyInfo)member).GetValue(owner, null);
        }

        // Subscribes to PropertyChanged on each owner of the chain, for the member it owns.
        void Listen()
        {
            object current = RootValue();
            for (var i = 0; i < members.Count; i++)
            {
                var member = members[i];
                if (current == null && !IsStatic(member))
                {
                    return;
                }

                var notifier = current as INotifyPropertyChanged;
                if (notifier != null)
                {
                    var name = member.Name;
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                        {
                            OnSourceChanged();
                        }
                    };
                    notifier.PropertyChanged += handler;
                    listeners.Add(new KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>(notifier, handler));
                }

                current = GetMemberValue(member, current);
            }
        }

        void StopListening()
        {
            foreach (var listener in listeners)
            {
                listener.Key.PropertyChanged -= listener.Value;
            }
            listeners.Clear();
        }

        void OnSourceChanged()
        {
            // An owner may have been replaced: listen to the chain as it is now.
            StopListening();
            Listen();

            RaiseValueChanged();
            foreach (var action in sourceChangedActions.ToArray())
            {
                action();
            }
        }
    }
}
