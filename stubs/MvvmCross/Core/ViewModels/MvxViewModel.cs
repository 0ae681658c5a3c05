// Stands in for MvvmCross's view model base classes; no registry here serves MvvmCross.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace MvvmCross.Core.ViewModels
{
    public abstract class MvxViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Awaited by the navigation service before the view model is shown.
        /// </summary>
        public virtual Task Initialize()
        {
            return Task.CompletedTask;
        }

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetProperty<T>(ref T field, T value, string propertyName)
        {
            if (Equals(field, value))
            {
                return false;
            }

            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }

    /// <summary>
    ///     A view model that the navigation service prepares with a parameter before Initialize.
    /// </summary>
    public abstract class MvxViewModel<TParameter> : MvxViewModel
    {
        public abstract void Prepare(TParameter parameter);
    }
}
