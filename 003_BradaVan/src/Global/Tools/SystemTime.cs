/*
 * Wraps the Win32 SetLocalTime call and a SYSTEMTIME struct whose eight ushort fields follow the
 * native layout, with conversions to and from DateTime.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaVan.Global.Tools{
    public class SystemTime{
        /// <summary>
        /// Sets the local clock, not UTC, and returns false on failure, for example when the
        /// process lacks the right to change system time.
        /// </summary>
        [DllImport("Kernel32.dll")]

        public static extern bool SetLocalTime(ref SYSTEMTIME Time);

        public struct SYSTEMTIME{
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;

            public void FromDateTime(DateTime time){
                wYear = (ushort) time.Year;
                wMonth = (ushort) time.Month;
                // DayOfWeek counts from Sunday as 0, like the native field; ToDateTime ignores it.
                wDayOfWeek = (ushort) time.DayOfWeek;
                wDay = (ushort) time.Day;
                wHour = (ushort) time.Hour;
                wMinute = (ushort) time.Minute;
                wSecond = (ushort) time.Second;
                wMilliseconds = (ushort) time.Millisecond;
            }

            public DateTime ToDateTime(){
                return new DateTime(wYear, wMonth, wDay, wHour, wMinute, wSecond, wMilliseconds);
            }

            public static DateTime ToDateTime(SYSTEMTIME time){
                return time.ToDateTime();
            }
        }
    }
}
