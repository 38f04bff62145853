/*
 * Base class that raises PropertyChanged only after ListenPropertyChanged is set to true, and
 * keeps its handlers out of serialization.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Solnoren.Framework.Model
{
    [Serializable]
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        /// <summary>
        /// Because of NonSerialized, binary serialization skips this field, so a deserialized
        /// object starts with no subscribers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// While this is false, every RaisePropertyChanged call does nothing.
        /// </summary>
        public bool ListenPropertyChanged = false;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        /// <summary>
        /// CallerMemberName fills the name from the caller, so a call inside the setter of Title
        /// passes "Title".
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (ListenPropertyChanged)
            {
                OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Each name goes through the single-name overload, so the ListenPropertyChanged check
        /// applies to each one.
        /// </summary>
        protected void RaisePropertyChanged(string[] propertyNames)
        {
            foreach (var propertyName in propertyNames)
                RaisePropertyChanged(propertyName);
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            _propertyChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Calls to this method are dropped unless DEBUG is defined.
        /// </summary>
        [Conditional("DEBUG")]
        private void CheckPropertyName(string propertyName)
        {
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                throw new InvalidOperationException(string.Format("The property with the propertyName '{0}' doesn't exist.", propertyName));
            }
        }
    }
}
