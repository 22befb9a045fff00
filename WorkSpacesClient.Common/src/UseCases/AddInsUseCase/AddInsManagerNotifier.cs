using System;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase
{
    /// <summary>
    /// Event handler must not contain references to Shell API due to cross platform nature.
    /// Any data that requires to be shared must be a primitive type or .NET class.
    /// </summary>
    public class AddInsManagerNotifier : IAddInsManagerNotifier
    {
        /// <summary>
        /// Handlers run synchronously on the caller's thread, with the caller passed on as sender.
        /// </summary>
        public event EventHandler LoadAddIns;
        public event EventHandler ApplicationExit;
        public event EventHandler<AddInWindowCreatedEventArgs> AddInWindowCreated;

        public void NotifyAddInsLoad(object sender)
        {
            LoadAddIns?.Invoke(sender, EventArgs.Empty);
        }

        public void NotifyApplicationExit(object sender)
        {
            ApplicationExit?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>
        /// The window is typed as object so platforms can raise this without sharing a window type.
        /// </summary>
        public void NotifyAddInWindowCreated(object sender, object createdWindow)
        {
            AddInWindowCreated?.Invoke(sender, new AddInWindowCreatedEventArgs(createdWindow));
        }
    }

    /// <summary>
    /// This class basically to support add event handler warning feature.
    /// As we didnt know the implementation of other platforms to handle add window created,
    /// we cannot pass ShellWindow to this class. It's not cross platform friendly.
    /// But we can pass instance of object and wrap it in our event args.
    /// </summary>
    public class AddInWindowCreatedEventArgs : EventArgs
    {
        public AddInWindowCreatedEventArgs(object window)
        {
            Window = window;
        }

        /// <summary>
        /// Holds whatever window object the platform passed in. Handlers must cast it to the type
        /// they expect.
        /// </summary>
        public object Window { get; }
    }
}
