using System;

namespace DesktopTube
{
    public class TabChangeEventArgs : EventArgs
    {
        /// <summary>
        /// The Name of the skin's Tab that was clicked.
        /// </summary>
        public string TabName;

        public TabChangeEventArgs(string TabName)
        {
            this.TabName = TabName;
        }
    }

    /// <summary>
    /// Handler signature that receives TabChangeEventArgs in place of plain EventArgs.
    /// </summary>
    public delegate void TabChangeEventHandler(object sender, TabChangeEventArgs tce);
}
