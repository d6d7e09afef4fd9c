/*
 * Checks KString construction, and copy construction on raw native memory and on the stack.
 */
using BelnoVex;
using Xunit;

public class NativeStringTests
{
	[Fact]
	public unsafe void CopyConstructedKStringHoldsTheSameText()
	{
		// Room for two KStrings in one block, freed below with the same size.
		KString* strings = (KString*)BelnoVex.NewSDK.new_operator((uint)(2 * sizeof(KString)));
		fixed (char* text = "Harbour Lights")
		{
			Module1.jy(strings, text);
		}

		KString.CopyConstruct(strings + 1, strings);

		Assert.Equal("Harbour Lights", Module1.to_string_t(Module1.ka(strings + 1)));
		// Besides holding the same text, the two Module1.ka results must differ.
		Assert.True(Module1.ka(strings) != Module1.ka(strings + 1));
		BelnoVex.NewSDK.delete_operator(strings, (uint)(2 * sizeof(KString)));
	}

	[Fact]
	public unsafe void ConstructedKStringIsEmpty()
	{
		KString text;
		KString.Construct(&text);
		Assert.Equal("", Module1.to_string_t(Module1.ka(&text)));
	}
}
