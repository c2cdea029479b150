/*
 * Holds a single process-wide notifier. Current creates a DefaultWindowNotifier on first read, and
 * SetDefault replaces whatever is held. Double-checked locking on a volatile field means
 * concurrent first readers build only one default.
 */
namespace FormsLibrary.Balloon
{
    /// <summary>
    /// Represents a balloon window notifier.
    /// </summary>
    public static class BalloonWindowNotifier
    {
        private static readonly object SyncRoot = new object();
        private static volatile IBalloonWindowNotiefier _notifier;

        /// <summary>
        /// Gets the current balloon window notifier.
        /// </summary>
        /// <value>The current <see cref="IBalloonWindowNotiefier"/>.</value>
        public static IBalloonWindowNotiefier Current
        {
            get
            {
                if (_notifier == null)
                {
                    lock (SyncRoot)
                    {
                        if (_notifier == null)
                        {
                            _notifier = new DefaultWindowNotifier();
                        }
                    }
                }

                return _notifier;
            }
        }

        /// <summary>
        /// SetDefault may be called before or after the first read; passing null makes the next
        /// read of Current build a fresh default.
        /// </summary>
        public static void SetDefault(IBalloonWindowNotiefier notiefier)
        {
            lock (SyncRoot)
            {
                _notifier = notiefier;
            }
        }
    }
}
