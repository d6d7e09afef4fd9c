using System;

namespace BelnoVex
{
    public class FileDateTime
    {
        unsafe internal FileDateTime(SFileDateTime* dateTime)
        {
            unsafe
            {
                // Six consecutive bytes in native layout: year offset from 1900, then month, day,
                // hour, minute, second.
                Year = (SByte)(*((byte*)dateTime));
                Month = (SByte)(*(((byte*)dateTime) + 1));
                Day = (SByte)(*(((byte*)dateTime) + 2));
                Hour = (SByte)(*(((byte*)dateTime) + 3));
                Minute = (SByte)(*(((byte*)dateTime) + 4));
                Second = (SByte)(*(((byte*)dateTime) + 5));
            }
        }

        /// <summary>
        /// Type stamp based on Gregorian, not Julian, calendar.
        /// </summary>
        public SByte Year = 1;
        /// <summary>
        /// Defaults of 1 keep ToDateTime valid for a new entry, giving 1901-01-01 01:01:01.
        /// </summary>
        public SByte Month = 1;
        public SByte Day = 1;
        public SByte Hour = 1;
        public SByte Minute = 1;
        public SByte Second = 1;
		
		public FileDateTime()
		{	
		}

        public FileDateTime(DateTime dateTime)
        {
            // Year is stored as an offset from 1900 in one byte and read back unsigned, so 1900..2155
            // fit; 2031 becomes 131.
            Year = (SByte)(dateTime.Year - 1900);
            Month = (SByte)dateTime.Month;
            Day = (SByte)dateTime.Day;
            Hour = (SByte)dateTime.Hour;
            Minute = (SByte)dateTime.Minute;
            Second = (SByte)dateTime.Second;
        }

        public FileDateTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond)
        {
            // The year here is taken as-is and must already be the offset from 1900; values
            // outside 0..255 wrap silently.
            Year = (SByte)nYear;
            Month = (SByte)nMonth;
            Day = (SByte)nDay;
            Hour = (SByte)nHour;
            Minute = (SByte)nMinute;
            Second = (SByte)nSecond;
        }

        public DateTime ToDateTime()
        {
            // Throws ArgumentOutOfRangeException if any field is out of range, for example a month
            // of 0.
            DateTime dt = new DateTime((byte)Year+1900, Month, Day, Hour, Minute, Second);
            return dt;
        }

        /// <summary>
        /// Writes the same six-byte layout the pointer constructor reads, so a round trip keeps all
        /// fields.
        /// </summary>
        unsafe internal void ToSFileDateTime(SFileDateTime* dateTime)
        {

            *((byte*)dateTime) = (byte)Year;
            *(((byte*)dateTime) + 1) = (byte)Month;
            *(((byte*)dateTime) + 2) = (byte)Day;
            *(((byte*)dateTime) + 3) = (byte)Hour;
            *(((byte*)dateTime) + 4) = (byte)Minute;
            *(((byte*)dateTime) + 5) = (byte)Second;
        }
    }
}
