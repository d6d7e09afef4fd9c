using System;

namespace BelnoVex
{
    /// <summary>
    /// Contains the error message for the EraseDone event.
    /// </summary>
    public class EraseDoneEventArgs : EventArgs
    {
        public String m_strError;

        public EraseDoneEventArgs(String strError)
        {
            this.m_strError = strError;
        }

    }
}
