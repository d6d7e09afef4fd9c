/// <summary>
/// A 12-byte sequentially laid-out struct. Its construction and copy construction are done on raw
/// pointers by native SDK functions.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=12)]
[System.Runtime.CompilerServices.NativeCppClass]
struct KString
{
	// Methods
	[System.Runtime.CompilerServices.SpecialName]
	unsafe public static void CopyConstruct(KString* pThis, KString* pSource)
	{
		// The native copy constructor fills pThis from pSource.
		BelnoVex.NewSDK.KStringCopyConstructor(pThis, pSource);
	}
		
	[System.Runtime.CompilerServices.SpecialName]
	unsafe public static void Construct(KString* pThis)
	{
		BelnoVex.NewSDK.KStringConstructor(pThis);
	}
}
