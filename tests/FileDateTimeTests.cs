/*
 * Converts between DateTime and FileDateTime, both through the six-byte native stamp and from six
 * separate numbers.
 */
using System;
using BelnoVex;
using Xunit;

public class FileDateTimeTests
{
	[Fact]
	public unsafe void DateTimeGoesToTheNativeStampAndBack()
	{
		DateTime time = new DateTime(2032, 2, 29, 23, 58, 7);
		byte* stamp = stackalloc byte[6];

		new FileDateTime(time).ToSFileDateTime((SFileDateTime*)stamp);
		FileDateTime back = new FileDateTime((SFileDateTime*)stamp);

		// The year is stored as 2032 - 1900 = 132, followed by month, day, hour, minute and second
		// in one byte each.
		Assert.Equal(new byte[] { 132, 2, 29, 23, 58, 7 }, new[] { stamp[0], stamp[1], stamp[2], stamp[3], stamp[4], stamp[5] });
		Assert.Equal(time, back.ToDateTime());
	}

	[Fact]
	public void SixNumbersTakeTheYearAsOffsetFrom1900()
	{
		Assert.Equal(new DateTime(1999, 12, 31, 1, 2, 3), new FileDateTime(99, 12, 31, 1, 2, 3).ToDateTime());
	}

	[Fact]
	public void MonthZeroDoesNotMakeADateTime()
	{
		Assert.Throws<ArgumentOutOfRangeException>(() => new FileDateTime(124, 0, 1, 0, 0, 0).ToDateTime());
	}
}
