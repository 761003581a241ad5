/*
 * Supports classes that raise property-change notifications. A subclass calls the protected
 * OnPropertyChanging or OnPropertyChanged methods with either a property name or a lambda over DT,
 * which SymbolExtensions.GetPropertySymbol turns into a name. The string overloads then raise the
 * matching event. Handlers added through INotifyPropertyChanged and those added directly share one
 * list.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace UtilityLibrary
{
    //====================//====================//====================
    //
    [DataContract]
    public class PropertyNotification<DT> : INotifyPropertyChanged
    {
        #region Methods : INotifyPropertyChanged Members
        //============================================================
        // <T>INotifyPropertyChanged メンバ
        //============================================================

        #region Delegates and Events
        public event PropertyChangedEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// Adds and removes handlers on the public PropertyChanged event, so subscribing through
        /// the interface or through the class reaches the same handlers.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                PropertyChanged += value;
            }
            remove
            {
                PropertyChanged -= value;
            }
        }

        //============================================================
        #endregion

        #region Methods : Utility
        //============================================================
        // <T>Utility
        //============================================================

        protected virtual void OnPropertyChanging<R>(DT dt, Expression<Func<DT, R>> propertyExpr)
        {
            // The expression overloads only resolve a name and leave raising to the string
            // overload, so overriding that overload also covers lambda calls.
            this.OnPropertyChanging(SymbolExtensions.GetPropertySymbol<DT, R>(dt, propertyExpr));
        }

        protected virtual void OnPropertyChanging(string propertyName)
        {
            // With no subscribers the event is null, and nothing is raised.
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnPropertyChanged<R>(DT dt, Expression<Func<DT, R>> propertyExpr)
        {
            this.OnPropertyChanged(SymbolExtensions.GetPropertySymbol<DT, R>(dt, propertyExpr));
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        //============================================================
        #endregion
    }
}
