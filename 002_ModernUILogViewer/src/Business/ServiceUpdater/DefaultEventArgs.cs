using System;

namespace ModernUILogViewer.Business.ServiceUpdater
{
    /// <summary>
    /// Event arguments that carry one object.
    /// </summary>
    public class DefaultEventArgs : EventArgs
    {
        #region Private Members

        private object objArg;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets and sets the object the event carries.
        /// </summary>
        public object ObjArg
        {
            get { return this.objArg; }
            set { this.objArg = value; }
        }

        #endregion
    }
}
