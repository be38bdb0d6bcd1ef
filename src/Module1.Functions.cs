/*
 * Helpers for a native-style memory layer: growable vectors of 64-byte recipient records and
 * 32-byte strings, plus thin wrappers over C runtime time, file and character calls, and the
 * Windows Forms entry point. Each vector keeps a pointer to its first element in its first 8
 * bytes, and each iterator is a bare element pointer, so indexing, advancing and distance are
 * pointer arithmetic scaled by the element size. Growing a vector goes through three steps:
 * capacity is checked against a fixed per-element limit, a block is allocated, and elements are
 * then constructed, moved or destroyed through the allocator wrappers. Main builds the license
 * form, runs its init, optionally turns on logging, and then runs the message loop.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Compares the first _Count bytes of the two buffers and returns memcmp's sign. A zero count
	/// returns 0 without calling memcmp, so empty ranges may pass pointers that point nowhere.
	/// </summary>
	internal unsafe static int CompareChars(sbyte* _First1, sbyte* _First2, ulong _Count)
	{
		int result;
		if (_Count == 0uL)
		{
			result = 0;
		}
		else
		{
			result = Module1.memcmp(_First1, _First2, _Count);
		}
		return result;
	}

	/// <summary>
	/// Accepts letters, digits, and the codes 43 and 47, which are '+' and '/' in ASCII. Any other
	/// byte, including '=' padding, is rejected.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsBase64Char(byte c)
	{
		if (Module1.isalnum(c) == 0 && c != 43 && c != 47)
		{
			return false;
		}
		return true;
	}

	internal unsafe static void AdoptIterator(std._Iterator_base0* param0, void* param1)
	{
	}

	/// <summary>
	/// Returns the runtime's shared tm result for the 64-bit time; LocalTimeSafe fills a
	/// caller-owned tm instead.
	/// </summary>
	internal unsafe static tm* LocalTime(long* _Time)
	{
		return Module1._localtime64(_Time);
	}

	internal unsafe static long CurrentTime(long* _Time)
	{
		return Module1._time64(_Time);
	}

	/// <summary>
	/// The error code is stored as the first 4 bytes of the ErrorSmtp, and the same pointer is
	/// returned so the call can be chained.
	/// </summary>
	internal unsafe static ErrorSmtp* ConstructErrorSmtp(ErrorSmtp* ret, ErrorSmtp.SmtpError _Error)
	{
		*(int*)ret = (int)_Error;
		return ret;
	}

	/// <summary>
	/// Only the string is destructed; the mail object passed alongside is not touched.
	/// </summary>
	internal unsafe static void DestroyMailString(EncryptedSMTPMail* operand, std.basic_string* mailString)
	{
		Module1.DestructString(mailString);
	}

	/// <summary>
	/// The length comes from CharsLength on _Ptr, so _Ptr must be terminated; the characters are
	/// then assigned by count.
	/// </summary>
	internal unsafe static std.basic_string* AssignString(std.basic_string* ret, sbyte* _Ptr)
	{
		return Module1.AssignChars(ret, _Ptr, Module1.CharsLength(_Ptr));
	}

	/// <summary>
	/// Inserts the terminated text at offset _Off, using the measured length as the count.
	/// </summary>
	internal unsafe static std.basic_string* InsertString(std.basic_string* ret, ulong _Off, sbyte* _Ptr)
	{
		return Module1.InsertChars(ret, _Off, _Ptr, Module1.CharsLength(_Ptr));
	}

	/// <summary>
	/// Setting the size to zero empties the string.
	/// </summary>
	internal unsafe static void ClearString(std.basic_string* operand)
	{
		Module1.SetStringSize(operand, 0uL);
	}

	/// <summary>
	/// Searches _Left from offset _Off for the terminated text _Ptr, with the length measured
	/// first.
	/// </summary>
	internal unsafe static ulong FindString(std.basic_string* _Left, sbyte* _Ptr, ulong _Off)
	{
		return Module1.FindChars(_Left, _Ptr, _Off, Module1.CharsLength(_Ptr));
	}

	internal unsafe static void DestroyRecipientVector(std.recipient_vector* operand)
	{
		Module1.ReleaseRecipientVector(operand);
	}

	/// <summary>
	/// Indexing is unchecked: element _Pos lies _Pos * 64 bytes past the start pointer held in the
	/// vector's first field, so _Pos 2 gives base + 128.
	/// </summary>
	internal unsafe static EncryptedSMTPMail.Recipient* RecipientAt(std.recipient_vector* vector, ulong _Pos)
	{
		return (EncryptedSMTPMail.Recipient*)(*(long*)vector + (long)(_Pos * 64uL));
	}

	/// <summary>
	/// Inserts exactly one copy of *_Val before _Where, and the resulting iterator is written into
	/// ret.
	/// </summary>
	internal unsafe static std.recipient_vector_iterator* InsertRecipient(std.recipient_vector* vector, std.recipient_vector_iterator* ret, std.recipient_vector_const_iterator _Where, EncryptedSMTPMail.Recipient* _Val)
	{
		Module1.InsertRecipientCopies(vector, ret, _Where, 1uL, _Val);
		return ret;
	}

	internal unsafe static void DestroyStringVector(std.string_vector* operand)
	{
		Module1.ReleaseStringVector(operand);
	}

	/// <summary>
	/// Bounds-checked access: any _Pos at or past StringCount calls ThrowStringOutOfRange before
	/// the address is formed. Otherwise the address is base + _Pos * 32, so _Pos 3 gives base + 96.
	/// </summary>
	internal unsafe static std.basic_string* StringAtChecked(std.string_vector* vector, ulong _Pos)
	{
		if (Module1.StringCount(vector) <= _Pos)
		{
			Module1.ThrowStringOutOfRange(vector);
		}
		return (std.basic_string*)(*(long*)vector + (long)(_Pos * 32uL));
	}

	/// <summary>
	/// Same address arithmetic as StringAtChecked with no bounds check, so the caller must keep
	/// _Pos below the count.
	/// </summary>
	internal unsafe static std.basic_string* StringAt(std.string_vector* vector, ulong _Pos)
	{
		return (std.basic_string*)(*(long*)vector + (long)(_Pos * 32uL));
	}

	internal unsafe static std.string_iterator* StringBegin(std.basic_string* _Left, std.string_iterator* ret)
	{
		// The iterator points at the string's current character storage and records the string as
		// its owning container.
		Module1.ConstructStringIterator(ret, Module1.StringValuePointer((std._String_val*)_Left), (std._Container_base0*)_Left);
		return ret;
	}

	internal unsafe static std.recipient_allocator* ConstructRecipientAllocator(std.recipient_allocator* ret)
	{
		return ret;
	}

	/// <summary>
	/// Only the storage is set up; the allocator argument is ignored.
	/// </summary>
	internal unsafe static std.recipient_vector_val* ConstructRecipientVectorValue(std.recipient_vector_val* value, std.recipient_allocator* param1)
	{
		Module1.ConstructRecipientVectorStorage((std.recipient_vector_storage*)value);
		return value;
	}

	internal unsafe static std.string_allocator* ConstructStringAllocator(std.string_allocator* ret)
	{
		return ret;
	}

	internal unsafe static std.string_vector_val* ConstructStringVectorValue(std.string_vector_val* value, std.string_allocator* param1)
	{
		Module1.ConstructStringVectorStorage((std.string_vector_storage*)value);
		return value;
	}

	internal unsafe static std.recipient_vector_iterator* ConstructRecipientIterator(std.recipient_vector_iterator* iterator, EncryptedSMTPMail.Recipient* _Parg, std._Container_base0* _Pvector)
	{
		Module1.ConstructRecipientConstIterator((std.recipient_vector_const_iterator*)iterator, _Parg, _Pvector);
		return iterator;
	}

	/// <summary>
	/// The begin iterator is the vector's first-element pointer, read from its first 8 bytes.
	/// </summary>
	internal unsafe static std.recipient_vector_iterator* RecipientBegin(std.recipient_vector* vector, std.recipient_vector_iterator* ret)
	{
		Module1.ConstructRecipientIterator(ret, (EncryptedSMTPMail.Recipient*)(*(long*)vector), (std._Container_base0*)vector);
		return ret;
	}

	/// <summary>
	/// Growth is 1.5 times the current capacity, raised to _Count when that is larger. For example,
	/// capacity 10 and _Count 12 give 15, and _Count 20 gives 20. If adding half the capacity would
	/// pass the maximum size, grown starts at 0, so the result is exactly _Count; capacity 0 also
	/// yields _Count.
	/// </summary>
	internal unsafe static ulong GrowRecipientCapacity(std.recipient_vector* vector, ulong _Count)
	{
		ulong capacity = Module1.RecipientCapacity(vector);
		ulong grown;
		// Written as max - cap/2 < cap, so that cap + cap/2 is never computed when it could exceed
		// the maximum.
		if (Module1.RecipientVectorMaxSize(vector) - capacity / 2uL < capacity)
		{
			grown = 0uL;
		}
		else
		{
			grown = capacity + capacity / 2uL;
		}
		if (grown < _Count)
		{
			grown = _Count;
		}
		return grown;
	}

	internal unsafe static void DestroyRecipientRange(std.recipient_vector* param0, EncryptedSMTPMail.Recipient* param1, EncryptedSMTPMail.Recipient* param2)
	{
	}

	internal unsafe static std.recipient_wrap_alloc* GetRecipientAllocator(std.recipient_vector_val* value, std.recipient_wrap_alloc* ret)
	{
		Module1.ConstructRecipientAllocWrapper(ret);
		return ret;
	}

	/// <summary>
	/// Returns raw memory for _Count records; no record is constructed here.
	/// </summary>
	internal unsafe static EncryptedSMTPMail.Recipient* AllocateRecipients(std.recipient_wrap_alloc* allocator, ulong _Count)
	{
		return Module1.NewRecipients((std.recipient_allocator*)allocator, _Count);
	}

	internal unsafe static void DeallocateRecipients(std.recipient_wrap_alloc* allocator, EncryptedSMTPMail.Recipient* _Ptr, ulong _Count)
	{
		Module1.FreeRecipients((std.recipient_allocator*)allocator, _Ptr, _Count);
	}

	internal unsafe static std.string_wrap_alloc* GetStringAllocator(std.string_vector_val* value, std.string_wrap_alloc* ret)
	{
		Module1.ConstructStringAllocWrapper(ret);
		return ret;
	}

	internal unsafe static void DeallocateStrings(std.string_wrap_alloc* allocator, std.basic_string* _Ptr, ulong _Count)
	{
		Module1.FreeStrings((std.string_allocator*)allocator, _Ptr, _Count);
	}

	internal unsafe static std.recipient_vector_const_iterator* ConstructRecipientConstIterator(std.recipient_vector_const_iterator* iterator, EncryptedSMTPMail.Recipient* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		Module1.AdoptIterator((std._Iterator_base0*)iterator, _Pvector);
		return iterator;
	}

	internal unsafe static std.string_iterator* ConstructStringIterator(std.string_iterator* iterator, sbyte* _Parg, std._Container_base0* _Pstring)
	{
		Module1.ConstructStringConstIterator((std.string_const_iterator*)iterator, _Parg, _Pstring);
		return iterator;
	}

	/// <summary>
	/// The count is ignored, and the whole block is released by a single delete.
	/// </summary>
	internal unsafe static void FreeRecipients(std.recipient_allocator* param0, EncryptedSMTPMail.Recipient* _Ptr, ulong param2)
	{
		Module1.delete(_Ptr);
	}

	/// <summary>
	/// The allocator argument is ignored; the work happens in AllocateRecipientBlock.
	/// </summary>
	internal unsafe static EncryptedSMTPMail.Recipient* NewRecipients(std.recipient_allocator* param0, ulong _Count)
	{
		return Module1.AllocateRecipientBlock(_Count, null);
	}

	internal unsafe static std.recipient_wrap_alloc* ConstructRecipientAllocWrapper(std.recipient_wrap_alloc* allocator)
	{
		Module1.ConstructRecipientAllocator((std.recipient_allocator*)allocator);
		return allocator;
	}

	internal unsafe static ulong RecipientMaxSize(std.recipient_wrap_alloc* _Al)
	{
		return Module1.RecipientAllocatorMaxSize((std.recipient_allocator*)_Al);
	}

	/// <summary>
	/// Releases the whole block with one delete, whatever the count.
	/// </summary>
	internal unsafe static void FreeStrings(std.string_allocator* param0, std.basic_string* _Ptr, ulong param2)
	{
		Module1.delete(_Ptr);
	}

	internal unsafe static std.string_wrap_alloc* ConstructStringAllocWrapper(std.string_wrap_alloc* allocator)
	{
		Module1.ConstructStringAllocator((std.string_allocator*)allocator);
		return allocator;
	}

	/// <summary>
	/// AdoptIterator has an empty body, so calling it before storing _Parg has no effect on the
	/// result; the iterator holds only the character pointer.
	/// </summary>
	internal unsafe static std.string_const_iterator* ConstructStringConstIterator(std.string_const_iterator* ret, sbyte* _Parg, std._Container_base0* _Pstring)
	{
		Module1.AdoptIterator((std._Iterator_base0*)ret, _Pstring);
		*(long*)ret = (long)_Parg;
		return ret;
	}

	internal unsafe static std.recipient_vector_iterator* AdvanceRecipientIterator(std.recipient_vector_iterator* iterator, long _Off)
	{
		Module1.AdvanceRecipientConstIterator((std.recipient_vector_const_iterator*)iterator, _Off);
		return iterator;
	}

	internal unsafe static ulong RecipientAllocatorMaxSize(std.recipient_allocator* _Al)
	{
		return Module1.RecipientAllocatorLimit(_Al);
	}

	/// <summary>
	/// Moves by whole recipients: _Off of -2 moves the pointer back 128 bytes.
	/// </summary>
	internal unsafe static std.recipient_vector_const_iterator* AdvanceRecipientConstIterator(std.recipient_vector_const_iterator* iterator, long _Off)
	{
		*(long*)iterator += _Off * 64L;
		return iterator;
	}

	/// <summary>
	/// A fixed element limit; 288230376151711743 times 64 still fits in 64 bits, so the byte size
	/// computed from it cannot wrap.
	/// </summary>
	internal unsafe static ulong RecipientAllocatorLimit(std.recipient_allocator* allocator)
	{
		return 288230376151711743uL;
	}

	/// <summary>
	/// Characters are one byte wide, so the pointer difference is already the element distance; a
	/// negative result means _Left comes before _Right.
	/// </summary>
	internal unsafe static long StringIteratorDistance(std.string_const_iterator* _Left, std.string_const_iterator* _Right)
	{
		Module1.CheckStringIterators(_Left, _Right);
		return *(long*)_Left - *(long*)_Right;
	}

	internal unsafe static void CheckStringIterators(std.string_const_iterator* param0, std.string_const_iterator* param1)
	{
	}

	/// <summary>
	/// The tag is an empty value that only selects which DestroyRecipientElements overload is
	/// called.
	/// </summary>
	internal unsafe static void DestroyRecipients(EncryptedSMTPMail.Recipient* _First, EncryptedSMTPMail.Recipient* _Last, std.recipient_wrap_alloc* _Al)
	{
		std._Nonscalar_ptr_iterator_tag category = Module1.RecipientPointerCategory(_First, _Last);
		Module1.DestroyRecipientElements(_First, _Last, _Al, category);
	}

	internal unsafe static EncryptedSMTPMail.Recipient* ForwardRecipient(EncryptedSMTPMail.Recipient* _Val)
	{
		return _Val;
	}

	internal unsafe static EncryptedSMTPMail.Recipient* MoveRecipient(EncryptedSMTPMail.Recipient* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The bounds are unwrapped to raw pointers, and *_Val is assigned into each slot in [_First,
	/// _Last).
	/// </summary>
	internal unsafe static void FillRecipients(EncryptedSMTPMail.Recipient* _First, EncryptedSMTPMail.Recipient* _Last, EncryptedSMTPMail.Recipient* _Val)
	{
		Module1.FillRecipientElements(Module1.UnwrapRecipient(_First), Module1.UnwrapRecipient(_Last), _Val);
	}

	/// <summary>
	/// Copies [_First, _Last) to _Dest, and the result is the end of what was written.
	/// </summary>
	internal unsafe static EncryptedSMTPMail.Recipient* CopyRecipients(EncryptedSMTPMail.Recipient* _First, EncryptedSMTPMail.Recipient* _Last, EncryptedSMTPMail.Recipient* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag category = Module1.RecipientPointerCategory(_First, _Dest);
		return Module1.CopyRecipientElements(_First, _Last, _Dest, category);
	}

	internal unsafe static void DestroyStrings(std.basic_string* _First, std.basic_string* _Last, std.string_wrap_alloc* _Al)
	{
		std._Nonscalar_ptr_iterator_tag category = Module1.StringPointerCategory(_First, _Last);
		Module1.DestroyStringElements(_First, _Last, _Al, category);
	}

	/// <summary>
	/// Constructs _Count copies of *_Pval in raw memory starting at _First. The null pointer from
	/// NullRecipient only selects the overload.
	/// </summary>
	internal unsafe static void UninitializedFillRecipients(EncryptedSMTPMail.Recipient* _First, ulong _Count, EncryptedSMTPMail.Recipient* _Pval, std.recipient_wrap_alloc* _Al)
	{
		std._Nonscalar_ptr_iterator_tag category = Module1.RecipientPointerCategory(_First, _First);
		Module1.ConstructRecipientElements(_First, _Count, _Pval, _Al, Module1.NullRecipient(_First), category);
	}

	/// <summary>
	/// A zero count returns null and allocates nothing. A count above the limit skips the
	/// allocation, leaving ptr null, so ThrowBadAlloc runs just as it does when new returns null.
	/// </summary>
	internal unsafe static EncryptedSMTPMail.Recipient* AllocateRecipientBlock(ulong _Count, EncryptedSMTPMail.Recipient* param1)
	{
		void* ptr = null;
		if (_Count != 0uL)
		{
			if (288230376151711743uL >= _Count)
			{
				ptr = Module1.@new(_Count * 64uL);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAlloc();
			}
		}
		return (EncryptedSMTPMail.Recipient*)ptr;
	}

	/// <summary>
	/// Iterators are equal when their stored pointers match; the check call has an empty body.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringIteratorsEqual(std.string_const_iterator* _Left, std.string_const_iterator* _Right)
	{
		Module1.CheckStringIterators(_Left, _Right);
		return *(long*)_Left == *(long*)_Right;
	}

	internal unsafe static sbyte* StringIteratorPointer(std.string_iterator* iterator)
	{
		return Module1.StringConstIteratorPointer((std.string_const_iterator*)iterator);
	}

	internal unsafe static sbyte* StringConstIteratorPointer(std.string_const_iterator* iterator)
	{
		return (sbyte*)(*(long*)iterator);
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag StringPointerCategory(std.basic_string* param0, std.basic_string* param1)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag RecipientPointerCategory(EncryptedSMTPMail.Recipient* param0, EncryptedSMTPMail.Recipient* param1)
	{
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static EncryptedSMTPMail.Recipient* UnwrapRecipient(EncryptedSMTPMail.Recipient* _Src)
	{
		return _Src;
	}

	internal unsafe static EncryptedSMTPMail.Recipient* NullRecipient(EncryptedSMTPMail.Recipient* param0)
	{
		return null;
	}

	internal unsafe static void DestroyRecipientAt(std.recipient_wrap_alloc* allocator, EncryptedSMTPMail.Recipient* _Ptr)
	{
		Module1.DestroyRecipientWithAllocator((std.recipient_allocator*)allocator, _Ptr);
	}

	/// <summary>
	/// Moves [_First, _Last) into raw memory at _Dest and returns the end of the moved range.
	/// </summary>
	internal unsafe static EncryptedSMTPMail.Recipient* UninitializedMoveRecipients(EncryptedSMTPMail.Recipient* _First, EncryptedSMTPMail.Recipient* _Last, EncryptedSMTPMail.Recipient* _Dest, std.recipient_wrap_alloc* _Al)
	{
		std._Nonscalar_ptr_iterator_tag category = Module1.RecipientPointerCategory(_First, _Dest);
		return Module1.MoveRecipientElements(_First, _Last, _Dest, _Al, Module1.NullRecipient(_First), category);
	}

	internal unsafe static EncryptedSMTPMail.Recipient** StoreRecipientPointer(EncryptedSMTPMail.Recipient** _Dest, EncryptedSMTPMail.Recipient* _Src)
	{
		*(long*)_Dest = (long)_Src;
		return _Dest;
	}

	internal unsafe static void DestroyStringAt(std.string_wrap_alloc* allocator, std.basic_string* _Ptr)
	{
		Module1.DestroyStringWithAllocator((std.string_allocator*)allocator, _Ptr);
	}

	/// <summary>
	/// The allocator is reinterpreted, and *_Val is copy-constructed into the raw slot at _Ptr.
	/// </summary>
	internal unsafe static void ConstructRecipientAt(std.recipient_wrap_alloc* allocator, EncryptedSMTPMail.Recipient* _Ptr, EncryptedSMTPMail.Recipient* _Val)
	{
		Module1.ConstructRecipientWithAllocator((std.recipient_allocator*)allocator, _Ptr, Module1.ForwardRecipientArgument(_Val));
	}

	internal unsafe static void DestroyRecipientWithAllocator(std.recipient_allocator* _Al, EncryptedSMTPMail.Recipient* _Ptr)
	{
		Module1.DestroyRecipient(_Al, _Ptr);
	}

	internal unsafe static void DestroyStringWithAllocator(std.string_allocator* _Al, std.basic_string* _Ptr)
	{
		Module1.DestroyString(_Al, _Ptr);
	}

	internal unsafe static EncryptedSMTPMail.Recipient* ForwardRecipientArgument(EncryptedSMTPMail.Recipient* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructRecipientWithAllocator(std.recipient_allocator* _Al, EncryptedSMTPMail.Recipient* _Ptr, EncryptedSMTPMail.Recipient* _Val)
	{
		Module1.CopyConstructRecipient(_Al, _Ptr, Module1.ForwardRecipientArgument(_Val));
	}

	/// <summary>
	/// Flag 0 runs the destructor only, because the slot's memory belongs to the vector's block and
	/// is freed in one piece later.
	/// </summary>
	internal unsafe static void DestroyRecipient(std.recipient_allocator* allocator, EncryptedSMTPMail.Recipient* _Ptr)
	{
		Module1.DeleteRecipient(_Ptr, 0u);
	}

	internal unsafe static void MoveConstructRecipientAt(std.recipient_wrap_alloc* allocator, EncryptedSMTPMail.Recipient* _Ptr, EncryptedSMTPMail.Recipient* _Val)
	{
		Module1.MoveConstructRecipientWithAllocator((std.recipient_allocator*)allocator, _Ptr, Module1.MoveRecipientArgument(_Val));
	}

	internal unsafe static void DestroyString(std.string_allocator* _Al, std.basic_string* _Ptr)
	{
		Module1.DeleteString(_Ptr, 0u);
	}

	/// <summary>
	/// Bit 1 of flags decides whether the memory is also deleted after destruction; with flags 0
	/// the object is only destructed. The pointer is returned either way.
	/// </summary>
	internal unsafe static void* DeleteRecipient(EncryptedSMTPMail.Recipient* operand, uint flags)
	{
		Module1.DestructRecipient(operand);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(operand);
		}
		return operand;
	}

	/// <summary>
	/// Same pattern as DeleteRecipient: the string is destructed, and it is deleted only when bit 1
	/// of flags is set.
	/// </summary>
	internal unsafe static void* DeleteString(std.basic_string* operand, uint flags)
	{
		Module1.DestructString(operand);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(operand);
		}
		return operand;
	}

	internal unsafe static EncryptedSMTPMail.Recipient* MoveRecipientArgument(EncryptedSMTPMail.Recipient* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void MoveConstructRecipientWithAllocator(std.recipient_allocator* _Al, EncryptedSMTPMail.Recipient* _Ptr, EncryptedSMTPMail.Recipient* _Val)
	{
		Module1.MoveConstructRecipient(_Al, _Ptr, Module1.MoveRecipientArgument(_Val));
	}

	/// <summary>
	/// Returns the wide-character count for the first _count bytes plus one slot for a terminator.
	/// The count must fit in an int because MultiByteToWideChar takes an int length. An empty input
	/// returns 1, while a zero result for a non-empty input means the conversion failed.
	/// </summary>
	internal unsafe static ulong WideCharCount(sbyte* _str, ulong _count)
	{
		if (_count > int.MaxValue)
		{
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		// A null output buffer with size 0 makes the call report the needed length without
		// converting anything.
		ulong result = (ulong)Module1.MultiByteToWideChar(3u, 0u, _str, (int)_count, null, 0);
		if (result == 0uL && _count != 0uL)
		{
			throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
		}
		return result + 1uL;
	}

	/// <summary>
	/// A null char pointer maps to a null managed string; otherwise the length comes from strlen
	/// and the bytes are converted.
	/// </summary>
	internal unsafe static string ToManagedString(sbyte** _from_object)
	{
		string result;
		if (*(long*)_from_object == 0L)
		{
			result = null;
		}
		else
		{
			result = Module1.AnsiToManagedString(*_from_object, Module1.strlen(*_from_object));
		}
		return result;
	}

	internal unsafe static std._Ignore* ConstructIgnore(std._Ignore* ret)
	{
		return ret;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.ignore_object* AssignIgnore(std.ignore_object* ret, std.ignore_object* _Ignore)
	{
		return ret;
	}

	/// <summary>
	/// The Windows Forms message loop needs a single-threaded apartment for the UI thread.
	/// </summary>
	[STAThread]
	internal static int Main(string[] args)
	{
		// Both rendering settings are applied before any form is created, which
		// SetCompatibleTextRenderingDefault requires.
		System.Windows.Forms.Application.EnableVisualStyles();
		System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
		LicenseManager.Form1 form = new LicenseManager.Form1();
		form.init();
		// Logging is switched on when any argument equals "logging" exactly and case-sensitively;
		// other arguments are ignored.
		if (args.Length > 0 && Array.IndexOf<string>(args, "logging") >= 0)
		{
			form.enableLogging();
		}
		// Blocks until the form closes, and Main then returns 0.
		System.Windows.Forms.Application.Run(form);
		return 0;
	}

	internal unsafe static std.basic_string* ConstructString(std.basic_string* ret, sbyte* _Ptr)
	{
		return Module1.ConstructStringFromChars(ret, _Ptr);
	}

	/// <summary>
	/// Inserts *_Val before _Where by moving it in rather than copying it; the resulting iterator
	/// goes to ret.
	/// </summary>
	internal unsafe static std.string_vector_iterator* InsertStringAt(std.string_vector* vector, std.string_vector_iterator* ret, std.string_vector_const_iterator _Where, std.basic_string* _Val)
	{
		Module1.EmplaceString(vector, ret, _Where, Module1.MoveStringArgument(_Val));
		return ret;
	}

	internal unsafe static std.string_vector_iterator* StringVectorBegin(std.string_vector* vector, std.string_vector_iterator* ret)
	{
		Module1.ConstructStringVectorIterator(ret, (std.basic_string*)(*(long*)vector), (std._Container_base0*)vector);
		return ret;
	}

	/// <summary>
	/// Allocates _size two-byte characters. If _size * 2 would wrap, ulong.MaxValue is requested
	/// instead, so an oversized size does not turn into a small allocation.
	/// </summary>
	internal unsafe static msclr.interop.details.wchar_buffer* AllocateWideBuffer(msclr.interop.details.wchar_buffer* ret, ulong _size)
	{
		ulong byteCount;
		if (_size <= long.MaxValue)
		{
			byteCount = _size * 2uL;
		}
		else
		{
			byteCount = ulong.MaxValue;
		}
		*(long*)ret = (long)Module1.@new(byteCount);
		return ret;
	}

	internal unsafe static void FreeWideBuffer(msclr.interop.details.wchar_buffer* operand)
	{
		Module1.delete((void*)(*(long*)operand));
	}

	internal unsafe static char* WideBufferPointer(msclr.interop.details.wchar_buffer* buffer)
	{
		return (char*)(*(long*)buffer);
	}

	/// <summary>
	/// Allocates _size bytes and stores the pointer as the buffer's only field.
	/// </summary>
	internal unsafe static msclr.interop.details.char_buffer* AllocateCharBuffer(msclr.interop.details.char_buffer* ret, ulong _size)
	{
		*(long*)ret = (long)Module1.@new(_size);
		return ret;
	}

	internal unsafe static void FreeCharBuffer(msclr.interop.details.char_buffer* operand)
	{
		Module1.delete((void*)(*(long*)operand));
	}

	internal unsafe static sbyte* CharBufferPointer(msclr.interop.details.char_buffer* buffer)
	{
		return (sbyte*)(*(long*)buffer);
	}

	/// <summary>
	/// Ownership passes to the caller: the stored pointer is cleared, so a later FreeCharBuffer
	/// does not release the returned memory.
	/// </summary>
	internal unsafe static sbyte* ReleaseCharBuffer(msclr.interop.details.char_buffer* buffer)
	{
		sbyte* result = (sbyte*)(*(long*)buffer);
		*(long*)buffer = 0L;
		return result;
	}

	internal unsafe static std.string_vector_iterator* ConstructStringVectorIterator(std.string_vector_iterator* iterator, std.basic_string* _Parg, std._Container_base0* _Pvector)
	{
		Module1.ConstructStringVectorConstIterator((std.string_vector_const_iterator*)iterator, _Parg, _Pvector);
		return iterator;
	}

	internal unsafe static std.string_vector_iterator* AdvanceStringVectorIterator(std.string_vector_iterator* iterator, long _Off)
	{
		Module1.AdvanceStringVectorConstIterator((std.string_vector_const_iterator*)iterator, _Off);
		return iterator;
	}

	internal unsafe static std.string_vector_const_iterator* ConstructStringVectorConstIterator(std.string_vector_const_iterator* iterator, std.basic_string* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)iterator = (long)_Parg;
		Module1.AdoptIterator((std._Iterator_base0*)iterator, _Pvector);
		return iterator;
	}

	/// <summary>
	/// Moves by whole strings: _Off 3 moves the pointer 96 bytes.
	/// </summary>
	internal unsafe static std.string_vector_const_iterator* AdvanceStringVectorConstIterator(std.string_vector_const_iterator* iterator, long _Off)
	{
		*(long*)iterator += _Off * 32L;
		return iterator;
	}

	internal unsafe static std.basic_string* MoveStringArgument(std.basic_string* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Start 0 with count ulong.MaxValue takes all of _Right.
	/// </summary>
	internal unsafe static std.basic_string* InsertWholeString(std.basic_string* ret, ulong _Off, std.basic_string* _Right)
	{
		return Module1.InsertSubstring(ret, _Off, _Right, 0uL, ulong.MaxValue);
	}

	/// <summary>
	/// Moves back by negating the offset, so _Off 2 moves back 64 bytes.
	/// </summary>
	internal unsafe static std.string_vector_iterator* RetreatStringVectorIterator(std.string_vector_iterator* ret, long _Off)
	{
		return Module1.AdvanceStringVectorIterator(ret, -_Off);
	}

	/// <summary>
	/// Nothing happens when the unused capacity already covers _Count. Otherwise the headroom below
	/// the maximum size is compared first, so count + _Count is never formed when it could pass the
	/// limit. The new capacity comes from GrowStringCapacity.
	/// </summary>
	internal unsafe static void ReserveStrings(std.string_vector* vector, ulong _Count)
	{
		if (Module1.UnusedStringCapacity(vector) < _Count)
		{
			if (Module1.StringVectorMaxSize(vector) - Module1.StringCount(vector) < _Count)
			{
				Module1.ThrowStringVectorTooLong(vector);
			}
			Module1.ReallocateStrings(vector, Module1.GrowStringCapacity(vector, Module1.StringCount(vector) + _Count));
		}
	}

	internal unsafe static void DestroyStringRange(std.string_vector* param0, std.basic_string* param1, std.basic_string* param2)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringVectorIteratorsDiffer(std.string_vector_const_iterator* _Left, std.string_vector_const_iterator* _Right)
	{
		return !Module1.StringVectorIteratorsEqual(_Left, _Right);
	}

	/// <summary>
	/// Same 1.5 times growth rule as GrowRecipientCapacity: capacity 8 with _Count 9 gives 12, and
	/// a capacity near the limit gives exactly _Count.
	/// </summary>
	internal unsafe static ulong GrowStringCapacity(std.string_vector* vector, ulong _Count)
	{
		ulong capacity = Module1.StringCapacity(vector);
		ulong grown;
		if (Module1.StringVectorMaxSize(vector) - capacity / 2uL < capacity)
		{
			grown = 0uL;
		}
		else
		{
			grown = capacity + capacity / 2uL;
		}
		if (grown < _Count)
		{
			grown = _Count;
		}
		return grown;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool StringVectorIteratorsEqual(std.string_vector_const_iterator* _Left, std.string_vector_const_iterator* _Right)
	{
		Module1.CheckStringVectorIterators(_Left, _Right);
		return *(long*)_Left == *(long*)_Right;
	}

	internal unsafe static std.basic_string* AllocateStrings(std.string_wrap_alloc* allocator, ulong _Count)
	{
		return Module1.NewStrings((std.string_allocator*)allocator, _Count);
	}

	internal unsafe static ulong StringMaxSize(std.string_wrap_alloc* allocator)
	{
		return Module1.StringAllocatorMaxSize((std.string_allocator*)allocator);
	}

	internal unsafe static void CheckStringVectorIterators(std.string_vector_const_iterator* param0, std.string_vector_const_iterator* param1)
	{
	}

	internal unsafe static std.basic_string* NewStrings(std.string_allocator* _Al, ulong _Count)
	{
		return Module1.AllocateStringBlock(_Count, null);
	}

	internal unsafe static ulong StringAllocatorMaxSize(std.string_allocator* _Al)
	{
		return Module1.StringAllocatorLimit(_Al);
	}

	internal unsafe static ulong StringAllocatorLimit(std.string_allocator* allocator)
	{
		// A fixed element limit; 576460752303423487 times 32 still fits in 64 bits, so the byte
		// size cannot wrap.
		return 576460752303423487uL;
	}

	internal unsafe static void ConstructStringAt(std.string_wrap_alloc* allocator, std.basic_string* _Ptr, std.basic_string* _Val)
	{
		Module1.ConstructStringWithAllocator((std.string_allocator*)allocator, _Ptr, Module1.MoveString(_Val));
	}

	/// <summary>
	/// The null distance-type and value-type pointers only select the RotateStringElements
	/// overload.
	/// </summary>
	internal unsafe static void RotateStrings(std.basic_string* _First, std.basic_string* _Mid, std.basic_string* _Last, std.random_access_iterator_tag param3)
	{
		Module1.RotateStringElements(_First, _Mid, _Last, Module1.StringDistanceType(_First), Module1.StringValueType(_First));
	}

	/// <summary>
	/// Same rules as AllocateRecipientBlock with 32-byte elements: a zero count returns null, and
	/// an over-limit count or a failed new leads to ThrowBadAlloc.
	/// </summary>
	internal unsafe static std.basic_string* AllocateStringBlock(ulong _Count, std.basic_string* param1)
	{
		void* ptr = null;
		if (_Count != 0uL)
		{
			if (576460752303423487uL >= _Count)
			{
				ptr = Module1.@new(_Count * 32uL);
			}
			if (ptr == null)
			{
				Module1.ThrowBadAlloc();
			}
		}
		return (std.basic_string*)ptr;
	}

	internal unsafe static std.basic_string* StringVectorIteratorPointer(std.string_vector_iterator* iterator)
	{
		return (std.basic_string*)(*(long*)iterator);
	}

	internal unsafe static void ConstructStringWithAllocator(std.string_allocator* _Al, std.basic_string* _Ptr, std.basic_string* _Val)
	{
		Module1.MoveConstructString(_Al, _Ptr, Module1.MoveString(_Val));
	}

	internal unsafe static long* StringDistanceType(std.basic_string* param0)
	{
		return null;
	}

	internal unsafe static std.basic_string* StringValueType(std.basic_string* param0)
	{
		return null;
	}

	internal unsafe static void AdvanceStringIterator(std.string_vector_iterator* _Where, long _Off, std.random_access_iterator_tag param2)
	{
		Module1.AdvanceStringVectorIterator(_Where, _Off);
	}

	internal unsafe static long StringVectorIteratorDistance(std.string_vector_iterator* _Left, std.string_vector_const_iterator* _Right)
	{
		return Module1.StringVectorConstIteratorDistance((std.string_vector_const_iterator*)_Left, _Right);
	}

	/// <summary>
	/// The byte difference is taken before the shift, and shifting right by 5 divides by the
	/// 32-byte element size: pointers 96 bytes apart give 3, and -96 gives -3.
	/// </summary>
	internal unsafe static long StringVectorConstIteratorDistance(std.string_vector_const_iterator* _Left, std.string_vector_const_iterator* _Right)
	{
		Module1.CheckStringVectorIterators(_Left, _Right);
		return *(long*)_Left - *(long*)_Right >> 5;
	}

	internal unsafe static void SwapStrings(std.basic_string* _Left, std.basic_string* _Right)
	{
		Module1.SwapStringValues(_Left, _Right);
	}

	internal unsafe static std.basic_string* UnwrapString(std.basic_string* _Src)
	{
		return _Src;
	}

	internal unsafe static std.basic_string* UninitializedMoveStrings(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Dest, std.string_wrap_alloc* _Al)
	{
		std._Nonscalar_ptr_iterator_tag category = Module1.StringPointerCategory(_First, _Dest);
		return Module1.MoveStringElements(_First, _Last, _Dest, _Al, Module1.StringValueType(_First), category);
	}

	internal unsafe static std.basic_string** StoreStringPointer(std.basic_string** _Dest, std.basic_string* _Src)
	{
		*(long*)_Dest = (long)_Src;
		return _Dest;
	}

	internal unsafe static void SwapStringValues(std.basic_string* _Left, std.basic_string* _Right)
	{
		Module1.SwapStringStorage(_Left, _Right);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CharsEqual(sbyte* _Left, sbyte* _Right)
	{
		return *_Left == *_Right;
	}

	/// <summary>
	/// Truncates the int to its low byte.
	/// </summary>
	internal unsafe static sbyte IntToChar(int* _Meta)
	{
		return (sbyte)*_Meta;
	}

	/// <summary>
	/// Going through byte keeps characters with the top bit set in 128..255, so the byte 0xFF gives
	/// 255 and never collides with the end-of-file value -1.
	/// </summary>
	internal unsafe static int CharToInt(sbyte* _Ch)
	{
		return (byte)*_Ch;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IntsEqual(int* _Left, int* _Right)
	{
		return *_Left == *_Right;
	}

	/// <summary>
	/// Maps the end-of-file value -1 to 0 and returns any other value unchanged.
	/// </summary>
	internal unsafe static int NotEndOfFile(int* _Meta)
	{
		if (*_Meta == -1)
		{
			return 0;
		}
		return *_Meta;
	}

	internal static int EndOfFile()
	{
		return -1;
	}

	internal unsafe static void DestroyRangeError(std.range_error* operand)
	{
		Module1.DestroyException((std.exception*)operand);
	}

	/// <summary>
	/// Stores the pointer returned by GlobalLocale(true) in the locale's first field.
	/// </summary>
	internal unsafe static std.locale* ConstructLocale(std.locale* ret)
	{
		*(long*)ret = (long)Module1.GlobalLocale(true);
		return ret;
	}

	/// <summary>
	/// Passes value 2048 with mask 3584 to SetFormatFlags, then returns the stream so the call can
	/// be chained.
	/// </summary>
	internal unsafe static std.ios_base* SetHex(std.ios_base* _Iosbase)
	{
		Module1.SetFormatFlags(_Iosbase, 2048, 3584);
		return _Iosbase;
	}

	internal unsafe static std.ios_base* SetUppercase(std.ios_base* _Iosbase)
	{
		Module1.SetFormatFlags(_Iosbase, 4);
		return _Iosbase;
	}

	internal unsafe static void DestroySentry(std.basic_ostream.sentry* operand)
	{
		Module1.DestroySentryBase((std.basic_ostream._Sentry_base*)operand);
	}

	/// <summary>
	/// Fills the caller's tm with the UTC breakdown and returns the runtime error code, where 0
	/// means success.
	/// </summary>
	internal unsafe static int GmTime(tm* _Tm, long* _Time)
	{
		return Module1._gmtime64_s(_Tm, _Time);
	}

	internal unsafe static int LocalTimeSafe(tm* _Tm, long* _Time)
	{
		return Module1._localtime64_s(_Tm, _Time);
	}

	internal unsafe static long MakeTime(tm* _Tm)
	{
		return Module1._mktime64(_Tm);
	}

	internal unsafe static long Time64(long* _Time)
	{
		return Module1._time64(_Time);
	}

	/// <summary>
	/// fgetc's -1 is end of file or an error; in that case false is returned and *_Byte is left
	/// unchanged.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ReadByte(sbyte* _Byte, _iobuf* _File)
	{
		int ch = Module1.fgetc(_File);
		if (ch == -1)
		{
			return false;
		}
		*_Byte = (sbyte)ch;
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WriteByte(sbyte _Byte, _iobuf* _File)
	{
		return Module1.fputc(_Byte, _File) != -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool UnreadByte(sbyte* _Byte, _iobuf* _File)
	{
		// The byte is widened through byte so that 0xFF is pushed back as 255 instead of -1, which
		// ungetc would reject.
		return Module1.ungetc((byte)(*_Byte), _File) != -1;
	}

	/// <summary>
	/// stat is reinterpreted as the _stat64i32 layout.
	/// </summary>
	internal unsafe static int StatFile(sbyte* _Filename, stat* _Stat)
	{
		return Module1._stat64i32(_Filename, (_stat64i32*)_Stat);
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static Profiler* AssignProfiler(Profiler* profiler, Profiler* param1)
	{
		return profiler;
	}

	/// <summary>
	/// Trims the right side first, so TrimLeft shifts fewer characters.
	/// </summary>
	internal unsafe static std.basic_string* NormalizeString(std.basic_string* a_String)
	{
		return Module1.TrimLeft(Module1.TrimRight(a_String));
	}

	/// <summary>
	/// Nothing is copied: only the size shrinks. An all-blank string ends with size 0.
	/// </summary>
	internal unsafe static std.basic_string* TrimRight(std.basic_string* a_String)
	{
		sbyte* ptr = Module1.StringValuePointer((std._String_val*)a_String);
		ulong size = a_String->_Mysize;
		// Trailing space, \t, \n, \v, \f and \r (9 to 13) are cut by shortening the size.
		while (size != 0uL && (ptr[size - 1uL] == 32 || (ptr[size - 1uL] >= 9 && ptr[size - 1uL] <= 13)))
		{
			size--;
		}
		Module1.SetStringSize(a_String, size);
		return a_String;
	}

	/// <summary>
	/// Example: "  ab" has size 4, so start becomes 2, "ab" is copied to offsets 0 and 1, and the
	/// size becomes 2. The copy runs forward, so with the destination before the source each byte
	/// is read before it is overwritten.
	/// </summary>
	internal unsafe static std.basic_string* TrimLeft(std.basic_string* a_String)
	{
		sbyte* ptr = Module1.StringValuePointer((std._String_val*)a_String);
		ulong size = a_String->_Mysize;
		ulong start = 0uL;
		while (start < size && (ptr[start] == 32 || (ptr[start] >= 9 && ptr[start] <= 13)))
		{
			start++;
		}
		// The rest moves to the front, over the leading white space.
		for (ulong index = start; index < size; index++)
		{
			ptr[index - start] = ptr[index];
		}
		Module1.SetStringSize(a_String, size - start);
		return a_String;
	}

	/// <summary>
	/// Mixes the four ints using the masks m1 to m8 paired as m1|m5, m2|m6, m3|m7 and m4|m8. Each
	/// output ORs together four terms, and each term takes a different input ANDed with a different
	/// mask pair. For example, new *b is (a &amp; m3|m7) | (d &amp; m4|m8) | (c &amp; m1|m5) | (b
	/// &amp; m2|m6). Every input is read before any output is written, so writing *a cannot change
	/// the values used for the others.
	/// </summary>
	internal unsafe static void doScramble(int* a, int* b, int* c, int* d)
	{
		int num = Module1.m2 | Module1.m6;
		int num2 = *b;
		int num3 = Module1.m1 | Module1.m5;
		int num4 = *c;
		int num5 = Module1.m4 | Module1.m8;
		int num6 = *d;
		int num7 = Module1.m3 | Module1.m7;
		int num8 = *a;
		int num9 = (num8 & num7) | (num6 & num5) | (num4 & num3) | (num2 & num);
		int num10 = (num7 & num6) | (num5 & num4) | (num8 & num) | (num3 & num2);
		int num11 = (num7 & num4) | (num8 & num3) | (num5 & num2) | (num6 & num);
		*a = ((num8 & num5) | (num6 & num3) | (num7 & num2) | (num4 & num));
		*b = num9;
		*c = num10;
		*d = num11;
	}

	internal unsafe static void ValidateSerial(std.basic_string* a_Serial, [MarshalAs(UnmanagedType.U1)] bool a_UseOnlineKey)
	{
	}

	internal static void UninitializeCom()
	{
		Module1.CoUninitialize();
	}

	/// <summary>
	/// The self-check matters: without it, the buffer would be freed and then taken back from
	/// itself. Otherwise the old buffer is released before _Right's buffer is taken over.
	/// </summary>
	internal unsafe static std.buffer_holder* AssignBufferHolder(std.buffer_holder* holder, std.buffer_holder* _Right)
	{
		if (holder != _Right)
		{
			Module1.FreeHeldBuffer((std.buffer_owner*)holder);
			Module1.TakeHeldBuffer((std.buffer_owner*)holder, (std.buffer_owner*)_Right);
		}
		return holder;
	}

	internal unsafe static std.small_buffer_holder* AssignSmallBufferHolder(std.small_buffer_holder* holder, std.small_buffer_holder* _Right)
	{
		if (holder != _Right)
		{
			Module1.FreeHeldSmallBuffer((std.small_buffer_owner*)holder);
			Module1.TakeHeldSmallBuffer((std.small_buffer_owner*)holder, (std.small_buffer_owner*)_Right);
		}
		return holder;
	}

	internal unsafe static std.raw_buffer_holder* AssignRawBufferHolder(std.raw_buffer_holder* holder, std.raw_buffer_holder* _Right)
	{
		if (holder != _Right)
		{
			Module1.FreeHeldRawBuffer((std.raw_buffer_owner*)holder);
			Module1.TakeHeldRawBuffer((std.raw_buffer_owner*)holder, (std.raw_buffer_owner*)_Right);
		}
		return holder;
	}

	/// <summary>
	/// Writes no shift sequence: *_Mid2 is set to _First2 and 0 is returned.
	/// </summary>
	internal unsafe static int CodecvtUnshift(std.codecvt_char* codecvt, int* _State, sbyte* _First2, sbyte* _Last2, sbyte** _Mid2)
	{
		*(long*)_Mid2 = (long)_First2;
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CodecvtAlwaysNoConversion(std.codecvt_char* codecvt)
	{
		return false;
	}

	internal unsafe static int CodecvtMaxLength(std.codecvt_char* codecvt)
	{
		return 6;
	}

	internal unsafe static int CodecvtEncoding(std.codecvt_char* codecvt)
	{
		return 0;
	}

	internal unsafe static void ReleaseBufferOwner(std.buffer_owner* owner)
	{
		Module1.FreeHeldBuffer(owner);
	}

	internal unsafe static void ReleaseSmallBufferOwner(std.small_buffer_owner* owner)
	{
		Module1.FreeHeldSmallBuffer(owner);
	}

	internal unsafe static void ReleaseRawBufferOwner(std.raw_buffer_owner* owner)
	{
		Module1.FreeHeldRawBuffer(owner);
	}

	internal unsafe static std.memory_resource* SelectOtherResource(std.memory_resource* resource, std.memory_resource* _Other)
	{
		return _Other;
	}

	/// <summary>
	/// Maps open-mode bits to other flags. Bit 1 chooses 0, and its absence chooses 4; a missing
	/// bit 2 adds 2; bit 8 adds 8; bit 4 adds 16. For example, _Mode 1 gives 2, _Mode 3 gives 0,
	/// and _Mode 10 gives 12.
	/// </summary>
	internal unsafe static int ConvertOpenMode(std.file_buffer* buffer, int _Mode)
	{
		int flags;
		if ((_Mode & 1) != 0)
		{
			flags = 0;
		}
		else
		{
			flags = 4;
		}
		if ((_Mode & 2) == 0)
		{
			flags |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			flags |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			flags |= 16;
		}
		return flags;
	}

	internal unsafe static std.memory_resource* SelectResource(std.memory_resource* resource, std.new_delete_resource* _Right)
	{
		return resource;
	}

	internal unsafe static std.new_delete_resource* SelectAllocatorResource(std.new_delete_resource* resource, std.new_delete_resource* _Al)
	{
		return resource;
	}

	internal unsafe static std.new_delete_resource* SelectRightResource(std.new_delete_resource* resource, std.new_delete_resource* _Right)
	{
		return _Right;
	}

	/// <summary>
	/// Stores the character in the holder's first byte.
	/// </summary>
	internal unsafe static std.char_holder* StoreChar(std.char_holder* holder, sbyte _Ch)
	{
		*(sbyte*)holder = _Ch;
		return holder;
	}

	internal unsafe static sbyte** ForwardCharPointer(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static long* ForwardLong(long* _Arg)
	{
		return _Arg;
	}

	internal unsafe static long* ForwardLongCopy(long* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.char_holder* StoreCharCopy(std.char_holder* holder, sbyte _Ch)
	{
		*(sbyte*)holder = _Ch;
		return holder;
	}

	/// <summary>
	/// Points the iterator at _Right without recording a container.
	/// </summary>
	internal unsafe static std.string_iterator* SetStringIterator(std.string_iterator* iterator, sbyte* _Right)
	{
		*(long*)iterator = (long)_Right;
		return iterator;
	}

	internal unsafe static sbyte* StringIteratorTarget(std.string_iterator* iterator)
	{
		return (sbyte*)(*(long*)iterator);
	}

	/// <summary>
	/// Lowers the 64-bit count in the first field by one, without a zero check or any release.
	/// </summary>
	internal unsafe static std.ref_count* DecrementRefCount(std.ref_count* count)
	{
		*(long*)count += -1L;
		return count;
	}
}
