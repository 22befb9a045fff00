using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Base class of all leaf presenter classes.
    /// </summary>
    public abstract class PresenterBase<TPresenterOutput> : PresenterBase where TPresenterOutput : class, IPresenterOutputBase
    {
        /// <summary>
        /// Set through SetInput and cleared when the presenter is disposed.
        /// </summary>
        protected TPresenterOutput Ui { get; private set; }

        /// <summary>
        /// By default, this function replaces the current presenter output object
        /// with the provided input, so the new input can share the same logic
        /// as before. However, some presenter with complex logic might
        /// override this method to have specific logic when input is provided.
        /// </summary>
        /// <param name="input">The input that holds the necessary util functions.
        /// E.g. storing input into a private field or some other operation based on
        /// the real requirement for the inherited class.</param>
        public virtual void SetInput(TPresenterOutput input)
        {
            // The previous output is replaced without being disposed.
            Ui = input;
        }

        /// <summary>
        /// Disposes the output once and clears it, so a repeated call does not dispose it again;
        /// base logic runs afterwards.
        /// </summary>
        public override void OnDispose()
        {
            if (Ui != null)
            {
                Ui.Dispose();
                Ui = null;
            }
            base.OnDispose();
            Log.Verbose("Finished PresenterBase Dispose {0}->{1}", this, GetHashCode());

        }
    }

    /// <summary>
    /// Base class of all presenters.
    ///
    /// Intermediate level presenter that cannot take an output.
    /// This class is needed for workflow presenters that deal with 
    /// multiple presenter objects of different types. 
    /// </summary>
    public abstract class PresenterBase : IDisposable
    {
        /// <summary>
        /// Guards Dispose so its body runs only once per instance.
        /// </summary>
        private bool disposedValue;

        /* Whether the presenter object is disposable.
        * If disposable, `OnDispose` will be called when logging out;
        * otherwise, the instance will live until the app is closed.
        * false by default. 
        */
        protected bool ShouldDispose;


        /* Whether the presenter object will dispose itself.
        * This is a workaround for workflow presenters like RebuildPresenter. 
        */
        protected bool EnableDisposing;

        
        /// <summary>
        /// OnDispose runs at most once, and only when EnableDisposing is set. Otherwise the
        /// instance is just marked disposed, and later calls do nothing even if EnableDisposing
        /// becomes true.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposedValue)
            {   
                if (disposing && EnableDisposing)
                {
                    OnDispose();
                }

                disposedValue = true;
                
            }
        }

        /// <summary>
        /// Implement disposing logic in the derived class. 
        /// </summary>
        public void Dispose()
        {
            Dispose(disposing: true);
        }

        /// <summary>
        /// Derived class can override this method to take special disposing logic. 
        /// 
        /// This method is called when logging out.
        /// Usually, UI related logic will be released here.
        /// </summary>
        public virtual void OnDispose()
        {
        }



    }
}
