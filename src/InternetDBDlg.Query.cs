using System;
using System.Windows.Forms;

namespace BelnoVex
{
	internal partial class InternetDBDlg
	{
		// Offsets of the strings in a DatabaseEntry.
		private const int CategoryOffset = 0;
		private const int ArtistOffset = 12;
		private const int TitleOffset = 24;
		private const int DiscIDOffset = 36;

		/// <summary>
		/// Asks the tag provider for the matches of the disc in the drive and lists them. A failed
		/// query throws a FreeDBException that carries the provider's result.
		/// </summary>
		private unsafe void MakeQuery()
		{
			IMatchParam* pMatchParam = Module1.CreateMatchParam(m_pFoxBurner, m_nDeviceIndex);

			// The provider's first virtual method fills the vector with the matches.
			var pfnQuery = (delegate* unmanaged[Cdecl]<ITagProvider*, IMatchParam*, DatabaseEntries*, int>)(*(void***)m_pTagProvider)[0];
			int nResult = pfnQuery(m_pTagProvider, pMatchParam, m_vMatches);
			Module1.delete(pMatchParam);
			if (nResult != 0)
			{
				throw new FreeDBException(MakeResult(nResult, null));
			}

			int nCount = m_vMatches->Count;
			m_bMatchesCame = nCount > 0;
			m_lblStatus.Text = m_bMatchesCame ? String.Format("{0} match(es) found.", nCount) : "No matches found.";
			for (DatabaseEntry* pEntry = m_vMatches->m_pFirst; pEntry != m_vMatches->m_pLast; pEntry++)
			{
				m_tblMatches.Items.Add(new ListViewItem(new String[]
				{
					EntryText(pEntry, CategoryOffset),
					EntryText(pEntry, ArtistOffset),
					EntryText(pEntry, TitleOffset),
					EntryText(pEntry, DiscIDOffset)
				}));
			}
		}

		private static unsafe String EntryText(DatabaseEntry* pEntry, int nOffset)
		{
			return Module1.to_string_t(Module1.ka((KString*)((byte*)pEntry + nOffset)));
		}

		/// <summary>
		/// A result on the native heap holding a copy of the entry, or an empty entry for null.
		/// </summary>
		private static unsafe InternetDBGUI.DialogResult* MakeResult(int nResult, DatabaseEntry* pEntry)
		{
			InternetDBGUI.DialogResult* pResult = (InternetDBGUI.DialogResult*)NewSDK.new_operator((uint)sizeof(InternetDBGUI.DialogResult));
			Module1.jq(pResult, nResult, pEntry);
			return pResult;
		}

		private unsafe void okButtonClick(object sender, EventArgs e)
		{
			foreach (int nIndex in m_tblMatches.SelectedIndices)
			{
				m_pDialogResult = MakeResult((int)System.Windows.Forms.DialogResult.OK, m_vMatches->m_pFirst + nIndex);
			}
		}

		private unsafe void cancelButtonClick(object sender, EventArgs e)
		{
			m_pDialogResult = MakeResult((int)System.Windows.Forms.DialogResult.Cancel, null);
		}

		/// <summary>
		/// The dialog's answer; it stays owned by the dialog and is freed when the dialog is disposed.
		/// </summary>
		internal unsafe InternetDBGUI.DialogResult* GetResult()
		{
			return m_pDialogResult;
		}
	}
}
