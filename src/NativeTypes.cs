/// <summary>
/// Native engine records and opaque native classes. Sizes follow the byte offsets that
/// Module1 and the engine read; a size of 1 marks a class only ever passed by pointer.
/// </summary>

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=6)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SFileDateTime
{
}

/// <summary>
/// Module1.OnCompareFilesForArrangement gets two pointers to these from the engine through the
/// CompareFilesCallback delegate that Burner registers. Burner then answers with the handler's
/// bool, where true puts the first before the second.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1626)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SFileEntry
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=36)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SRAWTrackToAdd
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=48)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SFileAudioProperty
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=24)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SDiskCopyOptions
{
}

/// <summary>
/// Burner allocates sizeof(_Callbacks) through NewSDK.new_operator and frees that same size in
/// Dispose, so the two must agree. The block holds one word for the handle and then seven callback
/// pointers in slots 1 to 7, eight slots in all. With 8-byte pointers that is 8 × 8 = 64 bytes, the
/// whole size, so another entry in Burner's callback array would write past the end unless this
/// size grows with it.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=64)]
[System.Runtime.CompilerServices.NativeCppClass]
struct _Callbacks
{
}

/// <summary>
/// No BurnerHandle is allocated on its own. Burner casts its _Callbacks pointer to this type, so it
/// names the first 4 bytes of that block. InitBurnerHandle fills them and Burner reads them back as
/// an int for GCHandle.FromIntPtr. In Dispose the pointer goes to FreeBurnerHandle before the block
/// itself is deleted.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
[System.Runtime.CompilerServices.NativeCppClass]
struct BurnerHandle
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
[System.Runtime.CompilerServices.NativeCppClass]
struct StringHandle
{
}

/// <summary>
/// Module1.InitializeCurrentDomain takes a pointer to this and passes it to two places.
/// InitializeDefaultAppDomain gets it only when the current domain is the default one, and
/// InitializeUninitializer gets it in every domain.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
[System.Runtime.CompilerServices.NativeCppClass]
struct LanguageSupport
{
}

/// <summary>
/// 16 bytes is the 128 bits of a GUID.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
[System.Runtime.CompilerServices.NativeCppClass]
struct _GUID
{
}

/// <summary>
/// This size sets every stride over matches. DatabaseEntries.Count divides the pointer distance by
/// 72, so a 216-byte span counts as 3 entries, and okButtonClick's m_pFirst + nIndex lands 72 ×
/// nIndex bytes in. InternetDBDlg reads the strings at byte offsets 0, 12, 24 and 36. DialogResult
/// keeps its copy at offset 4, and 4 + 72 gives DialogResult's 76 bytes. Entries are destroyed in
/// place with Module1.fi, and the vector's storage is then freed as one block.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=72)]
[System.Runtime.CompilerServices.NativeCppClass]
struct DatabaseEntry
{
}

/// <summary>
/// InternetDBDlg.MakeQuery takes the first word of this object as a table of function pointers and
/// calls slot 0 with the cdecl convention. It passes the provider itself, an IMatchParam and a
/// DatabaseEntries to fill. Any nonzero int that comes back is wrapped in a FreeDBException through
/// MakeResult.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct ITagProvider
{
}

/// <summary>
/// MakeQuery gets one of these from Module1.CreateMatchParam for each query and deletes it right
/// after the provider call. Because that happens before the result is checked, it is released on
/// the failing path as well.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct IMatchParam
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct KConfigContainer
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct KCriticalSection
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct KThread
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct LanguageManager
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SDirToAdd
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SFileToAdd
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SDirToCreate
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SFileToRename
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SDirToRename
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SFileToRemove
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SDirToRemove
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SUDFVolumeInfo
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SISOVolumeInfo
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SBootVolumeInfo
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SFileAllocationTable
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SExtendedDeviceInformation
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SSpeed
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SMediumInfo
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SSessionInfo
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct STrackInfo
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SCreateImageParams
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SAudioGrabbingParams
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SOptions
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SISOInfoEx
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SUDFOptionsEx
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SBootInfoEx
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SCompressEncryptInfo
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct SDVDVideoOptions
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct _s__ThrowInfo
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct __std_exception_data
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
[System.Runtime.CompilerServices.NativeCppClass]
struct _EXCEPTION_POINTERS
{
}

namespace NewSDK
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
	[System.Runtime.CompilerServices.NativeCppClass]
	struct CallBacks
	{
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
	[System.Runtime.CompilerServices.NativeCppClass]
	struct ILogger
	{
	}
}

namespace InternetDBGUI
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=48)]
	[System.Runtime.CompilerServices.NativeCppClass]
	struct DatabaseEntryHead
	{
	}

	/// <summary>
	/// Module1.fv takes a pointer to one of these together with a uint and destroys the record in
	/// place.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=40)]
	[System.Runtime.CompilerServices.NativeCppClass]
	struct FreeDBTrackInformation
	{
	}
}

namespace std
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=12)]
	[System.Runtime.CompilerServices.NativeCppClass]
	struct vector
	{
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=12)]
	[System.Runtime.CompilerServices.NativeCppClass]
	struct TrackVector
	{
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=12)]
	[System.Runtime.CompilerServices.NativeCppClass]
	struct IntVector
	{
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
	[System.Runtime.CompilerServices.NativeCppClass]
	struct TrackIterator
	{
	}
}

namespace a
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=1)]
	[System.Runtime.CompilerServices.NativeCppClass]
	struct ar
	{
	}
}

namespace CrtImplementationDetails
{
	enum Progress
	{
	}
}
