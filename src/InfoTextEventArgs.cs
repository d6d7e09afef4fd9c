/*
 * Carries one informational text message and its InfoLevel to event handlers. The constructor
 * stores both values unchanged.
 */
using System;

namespace BelnoVex
{
    /// <summary>
    /// Summary description for InfoTextEventArgs.
    /// </summary>
    public class InfoTextEventArgs : EventArgs
    {

        public String m_strInfoText;

        public InfoLevel m_nLevel;

        public InfoTextEventArgs(String strInfoText, InfoLevel nLevel)
        {
            m_strInfoText = strInfoText;
            m_nLevel = nLevel;
        }

    }
}
