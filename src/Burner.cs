using System;
using System.Runtime.InteropServices;

namespace BelnoVex
{
	/// <summary>
	/// Handler of CompareFilesForArrangementEvent: true puts m_file1 before m_file2.
	/// </summary>
	public delegate bool CompareFilesForArrangementEventHandler(object sender, CompareFilesForArrangementEventArgs e);

	/// <summary>
	/// The managed face of one native burning engine. The engine calls back into Module1, which
	/// raises this object's events with the Burner as sender.
	/// </summary>
	public class Burner : IDisposable
	{
		/////////////////////////////////////////////////////////////////
		/// Callbacks
		#region
		unsafe delegate void ProcessCallback(float fPercent, float fDeviceBuffer, float fCache, double dBytesWritten, double dImageSize, _Callbacks* pCallbacks);
		unsafe delegate void BurnFileCallback(char* pcFileName, _Callbacks* pCallbacks);
		unsafe delegate void NotifyCallback(_Callbacks* pCallbacks);
		unsafe delegate void VerifyDoneCallback(int nNumErrors, _Callbacks* pCallbacks);
		unsafe delegate sbyte CompareFilesCallback(SFileEntry* pFile1, SFileEntry* pFile2, _Callbacks* pCallbacks);

		// The engine holds pointers to these delegates, so they live as long as the Burner.
		readonly Delegate[] m_vCallbacks;
		unsafe NewSDK.FoxBurner* m_pFoxBurner;
		unsafe _Callbacks* m_pCallbacks;
		#endregion

		/// <summary>
		/// Creates the engine and registers Module1's callbacks with it.
		/// </summary>
		public Burner()
		{
			unsafe
			{
				m_vCallbacks = new Delegate[]
				{
					new ProcessCallback(Module1.OnProcess),
					new BurnFileCallback(Module1.OnBurnFile),
					new NotifyCallback(Module1.OnFinalize),
					new NotifyCallback(Module1.OnStartVerify),
					new VerifyDoneCallback(Module1.OnVerifyDone),
					new NotifyCallback(Module1.OnJobDone),
					new CompareFilesCallback(Module1.OnCompareFilesForArrangement)
				};

				m_pFoxBurner = Module1.ki((NewSDK.FoxBurner*)NewSDK.new_operator((uint)sizeof(NewSDK.FoxBurner)));

				// First word: the handle that Module1.GetBurner reads; then one pointer per callback.
				m_pCallbacks = (_Callbacks*)NewSDK.new_operator((uint)sizeof(_Callbacks));
				Module1.InitBurnerHandle((BurnerHandle*)m_pCallbacks);
				GCHandle hBurner = GCHandle.FromIntPtr(new IntPtr(*(int*)m_pCallbacks));
				hBurner.Target = this;
				for (int i = 0; i < m_vCallbacks.Length; i++)
				{
					((IntPtr*)m_pCallbacks)[i + 1] = Marshal.GetFunctionPointerForDelegate(m_vCallbacks[i]);
				}
				Module1.SetCallbacks(m_pFoxBurner, m_pCallbacks);
			}
		}

		unsafe internal NewSDK.FoxBurner* GetFoxBurner()
		{
			return m_pFoxBurner;
		}

		/////////////////////////////////////////////////////////////////
		/// Engine handles
		#region
		unsafe internal static void CloseDir(NewSDK.FoxBurner* pFoxBurner, void* hDir)
		{
			Module1.ll(pFoxBurner, hDir);
		}

		unsafe internal static void CloseSession(NewSDK.FoxBurner* pFoxBurner, void* hSession)
		{
			Module1.lg(pFoxBurner, hSession);
		}

		unsafe internal static int ReleaseCDText(NewSDK.FoxBurner* pFoxBurner, int hCDText)
		{
			return Module1.oi(pFoxBurner, hCDText);
		}

		unsafe internal static int ReleaseExtendedDeviceCapabilities(NewSDK.FoxBurner* pFoxBurner, int hCapabilities)
		{
			return Module1.mr(pFoxBurner, hCapabilities);
		}

		unsafe internal static int ReleaseNetworkTags(NewSDK.FoxBurner* pFoxBurner, int hTags)
		{
			return Module1.ok(pFoxBurner, hTags);
		}
		#endregion

		/////////////////////////////////////////////////////////////////
		/// Events
		#region
		public event EventHandler<ProcessEventArgs> ProcessEvent;
		public event EventHandler<BurnFileEventArgs> BurnFileEvent;
		public event EventHandler FinalizeEvent;
		public event EventHandler StartVerifyEvent;
		public event EventHandler<VerifyDoneEventArgs> VerifyDoneEvent;
		public event EventHandler JobDoneEvent;
		public event CompareFilesForArrangementEventHandler CompareFilesForArrangementEvent;

		internal void Fire_ProcessEvent(object sender, ProcessEventArgs e)
		{
			ProcessEvent?.Invoke(sender, e);
		}

		internal void Fire_BurnFileEvent(object sender, BurnFileEventArgs e)
		{
			BurnFileEvent?.Invoke(sender, e);
		}

		internal void Fire_FinalizeEvent(object sender, EventArgs e)
		{
			FinalizeEvent?.Invoke(sender, e);
		}

		internal void Fire_StartVerifyEvent(object sender, EventArgs e)
		{
			StartVerifyEvent?.Invoke(sender, e);
		}

		internal void Fire_VerifyDoneEvent(object sender, VerifyDoneEventArgs e)
		{
			VerifyDoneEvent?.Invoke(sender, e);
		}

		internal void Fire_JobDoneEvent(object sender, EventArgs e)
		{
			JobDoneEvent?.Invoke(sender, e);
		}

		/// <summary>
		/// The handler's answer; with no handler false, which tells the engine to keep the order it has.
		/// </summary>
		internal bool Fire_CompareFilesForArrangementEvent(object sender, CompareFilesForArrangementEventArgs e)
		{
			CompareFilesForArrangementEventHandler handler = CompareFilesForArrangementEvent;
			return handler != null && handler(sender, e);
		}
		#endregion

		/////////////////////////////////////////////////////////////////
		/// Tags from network
		#region
		/// <summary>
		/// Opens the "Tags from network" dialog for the disc in the drive and returns the tags of the
		/// chosen match, or null when the user cancels. A failed query throws an InvalidOperationException
		/// with the engine's result code.
		/// </summary>
		public NetworkTags CreateNetworkTags(int nDeviceIndex)
		{
			unsafe
			{
				int nQueryResult;
				try
				{
					using (InternetDBDlg dlg = new InternetDBDlg(m_pFoxBurner, nDeviceIndex, Module1.jr()))
					{
						dlg.ShowDialog();
						InternetDBGUI.DialogResult* pResult = dlg.GetResult();
						if (pResult == null || Module1.kf(pResult) != (int)System.Windows.Forms.DialogResult.OK)
							return null;

						DatabaseEntry entry;
						int hTags = 0;
						Module1.kg(pResult, &entry);
						Module1.oj(m_pFoxBurner, &entry, &hTags);
						Module1.fi(&entry);
						return new NetworkTags(this, hTags);
					}
				}
				catch (FreeDBException e)
				{
					nQueryResult = Module1.kf(e.GetResult());
					e.Dispose();
				}
				throw new InvalidOperationException("Tags from network failed with result " + nQueryResult + ".");
			}
		}
		#endregion

		/////////////////////////////////////////////////////////////////
		/// Dispose
		#region
		/// <summary>
		/// Frees the engine and the handle to this object, once.
		/// </summary>
		public void Dispose()
		{
			unsafe
			{
				if (m_pFoxBurner != null)
				{
					Module1.kj(m_pFoxBurner);
					NewSDK.delete_operator(m_pFoxBurner, (uint)sizeof(NewSDK.FoxBurner));
					m_pFoxBurner = null;
					Module1.FreeBurnerHandle((BurnerHandle*)m_pCallbacks);
					NewSDK.delete_operator(m_pCallbacks, (uint)sizeof(_Callbacks));
					m_pCallbacks = null;
				}
			}
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
