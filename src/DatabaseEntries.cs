using System;

namespace BelnoVex
{
	/// <summary>
	/// Native vector of DatabaseEntry records that the tag provider fills: first, last and
	/// end-of-storage pointers, the storage coming from the engine's allocator.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal unsafe struct DatabaseEntries
	{
		internal DatabaseEntry* m_pFirst;
		internal DatabaseEntry* m_pLast;
		internal DatabaseEntry* m_pEnd;

		/// <summary>
		/// A struct constructor needs a parameter; the argument is not used and the vector starts empty.
		/// </summary>
		public DatabaseEntries(bool bUnused)
		{
			m_pFirst = null;
			m_pLast = null;
			m_pEnd = null;
		}

		internal int Count
		{
			get { return (int)(m_pLast - m_pFirst); }
		}

		/// <summary>
		/// Destroys every entry, then frees the storage and leaves the vector empty.
		/// </summary>
		public void Dispose()
		{
			if (m_pFirst != null)
			{
				for (DatabaseEntry* pEntry = m_pFirst; pEntry != m_pLast; pEntry++)
				{
					Module1.fi(pEntry);
				}
				NewSDK.delete_operator(m_pFirst, (uint)((byte*)m_pEnd - (byte*)m_pFirst));
			}
			m_pFirst = null;
			m_pLast = null;
			m_pEnd = null;
		}
	}
}
