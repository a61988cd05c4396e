/*
 * Base for view models whose PropertyChanged events must reach bound WinForms controls on the UI
 * thread. The constructor takes the UI SynchronizationContext from AppState and throws if none is
 * installed, so view models can only be built after it is. NotifyPropertyChanged runs handlers
 * directly when already on that context and posts them otherwise. RaiseEvent does the same for
 * Action<T> events.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace GalraTec.Core.UI
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        readonly SynchronizationContext _uiContext;
        public ViewModelBase()
        {
            var ctx = AppState.Get.UiContext;
            if (ctx is null) throw new System.NullReferenceException("WindowsFormsSynchronizationContext is null. ViewModel cannot be created before WinForms UI Context is installed");
            _uiContext = ctx;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Runs handlers on the calling thread with no marshalling, whichever thread that is.
        /// </summary>
        protected void NotifyPropertyChangedBackground([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged is { } handler)
            {
                var args = new PropertyChangedEventArgs(propertyName);
                handler(this, args);
            }
        }

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged is { } handler)
            {
                var args = new PropertyChangedEventArgs(propertyName);
                // Post is asynchronous, so off the UI thread the handlers run later, after the
                // caller has returned.
                if (_uiContext != SynchronizationContext.Current)
                {
                    _uiContext?.Post(Callback, (handler, args));
                }
                else
                {
                    handler(this, args);
                }
            }
        }
        /// <summary>
        /// Handlers run here from the UI message loop, so their exceptions are logged with the
        /// property and type names rather than thrown back to the caller.
        /// </summary>
        void Callback(object? state)
        {
            if (state is null)
                return;

            var (callback, data) = ((PropertyChangedEventHandler, PropertyChangedEventArgs))state;
            try
            {
                callback(this, data);
            }
            catch (Exception ex)
            {
                AppState.Get.Logger.Error("NotifyPropertyChanged error", ex, new
                {
                    PropertyName = data.PropertyName,
                    TypeFullName = this.GetType().FullName
                });

            }
        }

        protected void RaiseEvent<T>(Action<T>? handler, T data)
        {
            if (handler is null)
                return;
            // Reads the UI context from AppState on each call instead of using _uiContext.
            var ctx = AppState.Get.UiContext;
            if (ctx == SynchronizationContext.Current)
            {
                handler(data);
            }
            else
            {
                // The handler and data travel together in the state tuple, so the static lambda
                // needs no captured variables.
                ctx!.Post(static state =>
                {
                    if (state is null)
                        return;

                    var (callback, data) = ((Action<T>, T))state;
                    callback(data);
                }, (handler, data));
            }
        }
    }
}
