// Stand-in for the C runtime's FILE, time and stat types and the Windows calls that Module1 uses.
// The memory, string and file calls go to the C library itself; there is no COM here.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

internal struct _iobuf
{
}

internal struct tm
{
	internal int tm_sec;

	internal int tm_min;

	internal int tm_hour;

	internal int tm_mday;

	internal int tm_mon;

	internal int tm_year;

	internal int tm_wday;

	internal int tm_yday;

	internal int tm_isdst;
}

internal struct stat
{
	internal int st_size;

	internal long st_mtime;
}

internal struct _stat64i32
{
	internal int st_size;

	internal long st_mtime;
}

internal partial class Module1
{
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal unsafe static extern int memcmp(void* _Buf1, void* _Buf2, ulong _Size);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal static extern int isalnum(int _C);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal unsafe static extern ulong strlen(sbyte* _Str);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal unsafe static extern int fgetc(_iobuf* _File);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal unsafe static extern int fputc(int _Ch, _iobuf* _File);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
	internal unsafe static extern int ungetc(int _Ch, _iobuf* _File);

	/// <summary>
	/// operator new and new[]: the C library's malloc; a failed allocation gives null.
	/// </summary>
	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc")]
	internal unsafe static extern void* @new(ulong _Size);

	[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free")]
	internal unsafe static extern void delete(void* _Ptr);

	internal unsafe static long _time64(long* _Time)
	{
		long result = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		if (_Time != null)
		{
			*_Time = result;
		}
		return result;
	}

	internal unsafe static int _gmtime64_s(tm* _Tm, long* _Time)
	{
		DateTime dateTime = DateTimeOffset.FromUnixTimeSeconds(*_Time).UtcDateTime;
		_Tm->tm_sec = dateTime.Second;
		_Tm->tm_min = dateTime.Minute;
		_Tm->tm_hour = dateTime.Hour;
		_Tm->tm_mday = dateTime.Day;
		_Tm->tm_mon = dateTime.Month - 1;
		_Tm->tm_year = dateTime.Year - 1900;
		_Tm->tm_wday = (int)dateTime.DayOfWeek;
		_Tm->tm_yday = dateTime.DayOfYear - 1;
		_Tm->tm_isdst = 0;
		return 0;
	}

	/// <summary>
	/// Local time is the UTC breakdown of the time moved by the local offset at that moment.
	/// </summary>
	internal unsafe static int _localtime64_s(tm* _Tm, long* _Time)
	{
		DateTimeOffset moment = DateTimeOffset.FromUnixTimeSeconds(*_Time);
		long local = *_Time + (long)TimeZoneInfo.Local.GetUtcOffset(moment).TotalSeconds;
		Module1._gmtime64_s(_Tm, &local);
		_Tm->tm_isdst = TimeZoneInfo.Local.IsDaylightSavingTime(moment) ? 1 : 0;
		return 0;
	}

	private unsafe static tm* localTm;

	/// <summary>
	/// Fills one static tm, made on first use, and returns it.
	/// </summary>
	internal unsafe static tm* _localtime64(long* _Time)
	{
		if (Module1.localTm == null)
		{
			Module1.localTm = (tm*)Module1.@new((ulong)sizeof(tm));
		}
		Module1._localtime64_s(Module1.localTm, _Time);
		return Module1.localTm;
	}

	/// <summary>
	/// Fields out of their ranges carry over, as 13 months is a year and a month; the tm is then
	/// filled anew with the normalised values.
	/// </summary>
	internal unsafe static long _mktime64(tm* _Tm)
	{
		DateTime dateTime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Local).AddYears(_Tm->tm_year).AddMonths(_Tm->tm_mon).AddDays(_Tm->tm_mday - 1).AddHours(_Tm->tm_hour).AddMinutes(_Tm->tm_min).AddSeconds(_Tm->tm_sec);
		long result = new DateTimeOffset(dateTime).ToUnixTimeSeconds();
		Module1._localtime64_s(_Tm, &result);
		return result;
	}

	internal unsafe static int _stat64i32(sbyte* _Name, _stat64i32* _Stat)
	{
		FileInfo fileInfo = new FileInfo(new string(_Name));
		if (!fileInfo.Exists)
		{
			return -1;
		}
		_Stat->st_size = (int)fileInfo.Length;
		_Stat->st_mtime = new DateTimeOffset(fileInfo.LastWriteTimeUtc).ToUnixTimeSeconds();
		return 0;
	}

	/// <summary>
	/// The number of UTF-16 characters that the bytes make in the default ANSI code page, written
	/// to the buffer when one is given.
	/// </summary>
	internal unsafe static int MultiByteToWideChar(uint CodePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, char* lpWideCharStr, int cchWideChar)
	{
		if (lpWideCharStr == null)
		{
			return Encoding.Default.GetCharCount((byte*)lpMultiByteStr, cbMultiByte);
		}
		return Encoding.Default.GetChars((byte*)lpMultiByteStr, cbMultiByte, lpWideCharStr, cchWideChar);
	}

	/// <summary>
	/// There is no COM here, so there is nothing to uninitialise.
	/// </summary>
	internal static void CoUninitialize()
	{
	}
}
