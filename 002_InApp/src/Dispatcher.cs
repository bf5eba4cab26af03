using System;

namespace InApp
{
    /// <summary>
    /// Some BlackBerry APIs must be called on a non-UI thread or the system will throw an exception. This class
    /// offers a way to run code on potentially different threads.
    /// </summary>
    public static class Dispatcher
    {
        /// <summary>
        /// Method that performs work on a background thread.
        /// </summary>
        public static Action<Action> InvokeOnAppThread { get; set; }

        /// <summary>
        /// Method that performs work on the main UI thread.
        /// </summary>
        public static Action<Action> InvokeOnUIThread { get; set; }
    }
}
