using System;

namespace BelnoVex
{
	/// <summary>
	/// The engine's own allocator and string constructors, reached through Module1's externs.
	/// </summary>
	internal class NewSDK
	{
		/// <summary>
		/// The native burner; its storage comes from new_operator and its constructor is Module1.ki.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
		[System.Runtime.CompilerServices.NativeCppClass]
		internal struct FoxBurner
		{
		}

		unsafe internal static void* new_operator(uint nSize)
		{
			return Module1.@new(nSize);
		}

		unsafe internal static void delete_operator(void* pMemory, uint nSize)
		{
			Module1.delete(pMemory, nSize);
		}

		unsafe internal static KString* KStringConstructor(KString* pThis)
		{
			return Module1.jy(pThis);
		}

		unsafe internal static KString* KStringCopyConstructor(KString* pThis, KString* pSource)
		{
			return Module1.jy(pThis, pSource);
		}
	}
}

namespace BelnoVex.InternetDBGUI
{
	/// <summary>
	/// The dialog's answer: an int result at offset 0 and the chosen DatabaseEntry at offset 4.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=76)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct DialogResult
	{
		unsafe public void Dispose()
		{
			fixed (DialogResult* pThis = &this)
			{
				Module1.DestroyDialogResult(pThis);
			}
		}
	}
}
