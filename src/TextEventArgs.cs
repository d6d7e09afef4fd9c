using System;

namespace BelnoVex
{
    public class TextEventArgs : EventArgs
    {
        /// <summary>
        /// Text Enumeration
        /// </summary>
        public int m_nTextID;

        /// <summary>
        /// Text
        /// </summary>
        public String m_strText;

        /// <summary>
        /// Points into native memory the handler may write to report an updated display length;
        /// valid only during the event.
        /// </summary>
        unsafe public int* m_pnLength;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nTextID">Text Enumeration</param>
        /// <param name="strText">Text</param>
        /// <param name="pnLength">Updated Display Lenght</param>
        unsafe public TextEventArgs(int nTextID, String strText, int* pnLength)
        {
            this.m_nTextID = nTextID;
            this.m_strText = strText;
            this.m_pnLength = pnLength;
        }
    }
}
