using System;

namespace WinOfflineReader.Commands
{
    /// <summary>
    /// A unit of work that reports its end through CompleteEvent or ErrorEvent, both raised
    /// during execute().
    /// </summary>
    public abstract class AbstractCommand
    {
        public delegate void Complete(object sender, EventArgs e);
        public delegate void Error(string msg);

        public event Complete CompleteEvent;
        public event Error ErrorEvent;

        public abstract void execute();

        protected void OnComplete()
        {
            if (CompleteEvent != null)
            {
                CompleteEvent(this, EventArgs.Empty);
            }
        }

        protected void OnError(string msg)
        {
            if (ErrorEvent != null)
            {
                ErrorEvent(msg);
            }
        }
    }
}
