/*
 * An exception that carries a pointer to a natively allocated dialog result. Calling Dispose()
 * runs the result's own Dispose and then frees its memory with the SDK delete operator.
 * Dispose(false) frees nothing.
 */
using System;

/// <summary>
/// Summary description for FreeDBException.
/// </summary>
class FreeDBException: Exception, IDisposable
{
    unsafe public FreeDBException(BelnoVex.InternetDBGUI.DialogResult* result)
    {
        m_pResult = result;
    }

    unsafe void DisposeUnmanagedResources()
    {
        BelnoVex.InternetDBGUI.DialogResult* p = m_pResult;
        if (p != null)
        {
            p->Dispose();
            BelnoVex.NewSDK.delete_operator(p, (uint)sizeof(BelnoVex.InternetDBGUI.DialogResult));
        }
    }

    /// <summary>
    /// Returns the held pointer. The exception still frees it on Dispose, so the pointer is valid
    /// only until then.
    /// </summary>
    unsafe public BelnoVex.InternetDBGUI.DialogResult* GetResult()
    {
        return m_pResult;
    }


	#region IDisposable Implementation
	protected virtual void Dispose (bool disposing) 
	{
		if (disposing)
		{
            DisposeUnmanagedResources();
		}
	}

	public void Dispose() 
	{
		Dispose (true);
		GC.SuppressFinalize (this);
	}

	#endregion

    unsafe BelnoVex.InternetDBGUI.DialogResult* m_pResult;
	
}
