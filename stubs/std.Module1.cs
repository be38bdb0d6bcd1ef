// Stand-in for the members of the C++ standard library and the C++/CLI marshalling library that
// Module1 calls, on the plain layouts of stubs/std.cs. Storage comes from the C library's malloc
// and free; inserts and reallocations go through Module1's own allocator, growth and construction
// methods. The locale, stream and exception machinery is not rebuilt.
using System;
using System.Runtime.InteropServices;
using System.Text;

internal partial class Module1
{
	internal unsafe static ulong CharsLength(sbyte* _Ptr)
	{
		return Module1.strlen(_Ptr);
	}

	internal unsafe static sbyte* StringValuePointer(std._String_val* value)
	{
		return ((std.basic_string*)value)->_Ptr;
	}

	internal unsafe static std.basic_string* ConstructStringFromChars(std.basic_string* ret, sbyte* _Ptr)
	{
		*ret = default(std.basic_string);
		return Module1.AssignString(ret, _Ptr);
	}

	internal unsafe static std.basic_string* AssignChars(std.basic_string* ret, sbyte* _Ptr, ulong _Count)
	{
		// The old characters stay until InsertChars has copied, so _Ptr may point into them.
		ret->_Mysize = 0uL;
		return Module1.InsertChars(ret, 0uL, _Ptr, _Count);
	}

	/// <summary>
	/// Inserts into new storage of exactly the new size, copying before the old storage is freed,
	/// so _Ptr may point into the string itself.
	/// </summary>
	internal unsafe static std.basic_string* InsertChars(std.basic_string* ret, ulong _Off, sbyte* _Ptr, ulong _Count)
	{
		// Unlike std::basic_string::insert, which throws out_of_range when _Off is past the size,
		// this stub makes no check on _Off. Where the library keeps spare capacity, this stub sets
		// the capacity to exactly the new size.
		ulong size = ret->_Mysize + _Count;
		sbyte* chars = (sbyte*)Module1.@new(size + 1uL);
		if (chars == null)
		{
			Module1.ThrowBadAlloc();
		}
		Buffer.MemoryCopy(ret->_Ptr, chars, (long)size, (long)_Off);
		Buffer.MemoryCopy(_Ptr, chars + _Off, (long)_Count, (long)_Count);
		Buffer.MemoryCopy(ret->_Ptr + _Off, chars + _Off + _Count, (long)(size - _Off - _Count), (long)(ret->_Mysize - _Off));
		chars[size] = 0;
		Module1.delete(ret->_Ptr);
		ret->_Ptr = chars;
		ret->_Mysize = size;
		ret->_Myres = size;
		return ret;
	}

	internal unsafe static std.basic_string* InsertSubstring(std.basic_string* ret, ulong _Off, std.basic_string* _Right, ulong _Roff, ulong _Count)
	{
		// The standard library throws out_of_range when _Roff is past the end of _Right; this stub
		// has no such check.
		if (_Count > _Right->_Mysize - _Roff)
		{
			_Count = _Right->_Mysize - _Roff;
		}
		return Module1.InsertChars(ret, _Off, _Right->_Ptr + _Roff, _Count);
	}

	internal unsafe static void SetStringSize(std.basic_string* ret, ulong _Newsize)
	{
		ret->_Mysize = _Newsize;
		if (ret->_Ptr != null)
		{
			ret->_Ptr[_Newsize] = 0;
		}
	}

	internal unsafe static ulong FindChars(std.basic_string* _Left, sbyte* _Ptr, ulong _Off, ulong _Count)
	{
		for (ulong position = _Off; position + _Count <= _Left->_Mysize; position++)
		{
			if (Module1.CompareChars(_Left->_Ptr + position, _Ptr, _Count) == 0)
			{
				return position;
			}
		}
		return ulong.MaxValue;
	}

	internal unsafe static void DestructString(std.basic_string* operand)
	{
		Module1.delete(operand->_Ptr);
	}

	internal unsafe static std.basic_string* MoveString(std.basic_string* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void SwapStringStorage(std.basic_string* _Left, std.basic_string* _Right)
	{
		std.basic_string left = *_Left;
		*_Left = *_Right;
		*_Right = left;
	}

	internal unsafe static void MoveConstructString(std.string_allocator* _Al, std.basic_string* _Ptr, std.basic_string* _Val)
	{
		*_Ptr = *_Val;
		*_Val = default(std.basic_string);
	}

	internal unsafe static void CopyConstructRecipient(std.recipient_allocator* _Al, EncryptedSMTPMail.Recipient* _Ptr, EncryptedSMTPMail.Recipient* _Val)
	{
		*_Ptr = default(EncryptedSMTPMail.Recipient);
		Module1.InsertWholeString(&_Ptr->Name, 0uL, &_Val->Name);
		Module1.InsertWholeString(&_Ptr->Address, 0uL, &_Val->Address);
	}

	internal unsafe static void MoveConstructRecipient(std.recipient_allocator* _Al, EncryptedSMTPMail.Recipient* _Ptr, EncryptedSMTPMail.Recipient* _Val)
	{
		*_Ptr = *_Val;
		*_Val = default(EncryptedSMTPMail.Recipient);
	}

	internal unsafe static void DestructRecipient(EncryptedSMTPMail.Recipient* operand)
	{
		Module1.DestructString(&operand->Name);
		Module1.DestructString(&operand->Address);
	}

	internal unsafe static void DestroyRecipientElements(EncryptedSMTPMail.Recipient* _First, EncryptedSMTPMail.Recipient* _Last, std.recipient_wrap_alloc* _Al, std._Nonscalar_ptr_iterator_tag param3)
	{
		for (; _First != _Last; _First++)
		{
			Module1.DestroyRecipientAt(_Al, _First);
		}
	}

	internal unsafe static void FillRecipientElements(EncryptedSMTPMail.Recipient* _First, EncryptedSMTPMail.Recipient* _Last, EncryptedSMTPMail.Recipient* _Val)
	{
		for (; _First != _Last; _First++)
		{
			Module1.CopyRecipients(_Val, _Val + 1, _First);
		}
	}

	internal unsafe static EncryptedSMTPMail.Recipient* CopyRecipientElements(EncryptedSMTPMail.Recipient* _First, EncryptedSMTPMail.Recipient* _Last, EncryptedSMTPMail.Recipient* _Dest, std._Nonscalar_ptr_iterator_tag param3)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			Module1.AssignChars(&_Dest->Name, _First->Name._Ptr, _First->Name._Mysize);
			Module1.AssignChars(&_Dest->Address, _First->Address._Ptr, _First->Address._Mysize);
		}
		return _Dest;
	}

	internal unsafe static void ConstructRecipientElements(EncryptedSMTPMail.Recipient* _First, ulong _Count, EncryptedSMTPMail.Recipient* _Pval, std.recipient_wrap_alloc* _Al, EncryptedSMTPMail.Recipient* param4, std._Nonscalar_ptr_iterator_tag param5)
	{
		for (; _Count != 0uL; _Count--, _First++)
		{
			Module1.ConstructRecipientAt(_Al, _First, _Pval);
		}
	}

	internal unsafe static EncryptedSMTPMail.Recipient* MoveRecipientElements(EncryptedSMTPMail.Recipient* _First, EncryptedSMTPMail.Recipient* _Last, EncryptedSMTPMail.Recipient* _Dest, std.recipient_wrap_alloc* _Al, EncryptedSMTPMail.Recipient* param4, std._Nonscalar_ptr_iterator_tag param5)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			Module1.MoveConstructRecipientAt(_Al, _Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static void ConstructRecipientVectorStorage(std.recipient_vector_storage* value)
	{
		*(std.recipient_vector*)value = default(std.recipient_vector);
	}

	internal unsafe static void ConstructStringVectorStorage(std.string_vector_storage* value)
	{
		*(std.string_vector*)value = default(std.string_vector);
	}

	internal unsafe static ulong RecipientCapacity(std.recipient_vector* vector)
	{
		return (ulong)(vector->_Myend - vector->_Myfirst);
	}

	internal unsafe static ulong RecipientVectorMaxSize(std.recipient_vector* vector)
	{
		std.recipient_wrap_alloc allocator;
		return Module1.RecipientMaxSize(Module1.GetRecipientAllocator((std.recipient_vector_val*)vector, &allocator));
	}

	/// <summary>
	/// The value is copied aside first, since it may lie in the vector. Storage too small for the
	/// new size is replaced by a block of the grown capacity; then the tail moves back from its
	/// last element down, so each element is read before its place is written.
	/// </summary>
	internal unsafe static void InsertRecipientCopies(std.recipient_vector* vector, std.recipient_vector_iterator* ret, std.recipient_vector_const_iterator _Where, ulong _Count, EncryptedSMTPMail.Recipient* _Val)
	{
		std.recipient_wrap_alloc allocator;
		Module1.GetRecipientAllocator((std.recipient_vector_val*)vector, &allocator);
		long offset = _Where._Ptr - vector->_Myfirst;
		ulong size = (ulong)(vector->_Mylast - vector->_Myfirst);
		EncryptedSMTPMail.Recipient recipient;
		Module1.ConstructRecipientAt(&allocator, &recipient, _Val);
		// The standard library throws length_error when the new size would pass max_size; this
		// stub makes no such check before growing.
		if (Module1.RecipientCapacity(vector) - size < _Count)
		{
			ulong capacity = Module1.GrowRecipientCapacity(vector, size + _Count);
			EncryptedSMTPMail.Recipient* storage = Module1.AllocateRecipients(&allocator, capacity);
			Module1.UninitializedMoveRecipients(vector->_Myfirst, vector->_Mylast, storage, &allocator);
			Module1.DestroyRecipients(vector->_Myfirst, vector->_Mylast, &allocator);
			Module1.DeallocateRecipients(&allocator, vector->_Myfirst, Module1.RecipientCapacity(vector));
			vector->_Myfirst = storage;
			vector->_Mylast = storage + size;
			vector->_Myend = storage + capacity;
		}
		EncryptedSMTPMail.Recipient* where = vector->_Myfirst + offset;
		for (EncryptedSMTPMail.Recipient* element = vector->_Mylast; element != where; )
		{
			element--;
			Module1.MoveConstructRecipientAt(&allocator, element + _Count, element);
		}
		Module1.UninitializedFillRecipients(where, _Count, &recipient, &allocator);
		vector->_Mylast += _Count;
		Module1.DestroyRecipientAt(&allocator, &recipient);
		Module1.ConstructRecipientIterator(ret, where, (std._Container_base0*)vector);
	}

	internal unsafe static void ReleaseRecipientVector(std.recipient_vector* vector)
	{
		std.recipient_wrap_alloc allocator;
		Module1.GetRecipientAllocator((std.recipient_vector_val*)vector, &allocator);
		Module1.DestroyRecipients(vector->_Myfirst, vector->_Mylast, &allocator);
		Module1.DeallocateRecipients(&allocator, vector->_Myfirst, Module1.RecipientCapacity(vector));
		*vector = default(std.recipient_vector);
	}

	internal unsafe static ulong StringCount(std.string_vector* vector)
	{
		return (ulong)(vector->_Mylast - vector->_Myfirst);
	}

	internal unsafe static ulong StringCapacity(std.string_vector* vector)
	{
		return (ulong)(vector->_Myend - vector->_Myfirst);
	}

	internal unsafe static ulong UnusedStringCapacity(std.string_vector* vector)
	{
		return (ulong)(vector->_Myend - vector->_Mylast);
	}

	internal unsafe static ulong StringVectorMaxSize(std.string_vector* vector)
	{
		std.string_wrap_alloc allocator;
		return Module1.StringMaxSize(Module1.GetStringAllocator((std.string_vector_val*)vector, &allocator));
	}

	internal unsafe static void ThrowStringOutOfRange(std.string_vector* vector)
	{
		// The standard library throws std::out_of_range here; this stub throws
		// ArgumentOutOfRangeException instead.
		throw new ArgumentOutOfRangeException("_Pos", "invalid vector subscript");
	}

	internal unsafe static void ThrowStringVectorTooLong(std.string_vector* vector)
	{
		// The standard library throws std::length_error here; this stub throws ArgumentException
		// instead.
		throw new ArgumentException("vector too long");
	}

	internal static void ThrowBadAlloc()
	{
		// The standard library throws std::bad_alloc here; this stub throws OutOfMemoryException
		// instead.
		throw new OutOfMemoryException();
	}

	internal unsafe static void ReallocateStrings(std.string_vector* vector, ulong _Count)
	{
		std.string_wrap_alloc allocator;
		Module1.GetStringAllocator((std.string_vector_val*)vector, &allocator);
		ulong size = Module1.StringCount(vector);
		std.basic_string* storage = Module1.AllocateStrings(&allocator, _Count);
		Module1.UninitializedMoveStrings(vector->_Myfirst, vector->_Mylast, storage, &allocator);
		Module1.DestroyStrings(vector->_Myfirst, vector->_Mylast, &allocator);
		Module1.DeallocateStrings(&allocator, vector->_Myfirst, Module1.StringCapacity(vector));
		vector->_Myfirst = storage;
		vector->_Mylast = storage + size;
		vector->_Myend = storage + _Count;
	}

	/// <summary>
	/// The value is moved in at the end, then rotated back to its place.
	/// </summary>
	internal unsafe static void EmplaceString(std.string_vector* vector, std.string_vector_iterator* ret, std.string_vector_const_iterator _Where, std.basic_string* _Val)
	{
		long offset = _Where._Ptr - vector->_Myfirst;
		Module1.ReserveStrings(vector, 1uL);
		std.string_wrap_alloc allocator;
		Module1.GetStringAllocator((std.string_vector_val*)vector, &allocator);
		Module1.ConstructStringAt(&allocator, vector->_Mylast, _Val);
		vector->_Mylast++;
		Module1.RotateStrings(vector->_Myfirst + offset, vector->_Mylast - 1, vector->_Mylast, default(std.random_access_iterator_tag));
		Module1.ConstructStringVectorIterator(ret, vector->_Myfirst + offset, (std._Container_base0*)vector);
	}

	internal unsafe static void RotateStringElements(std.basic_string* _First, std.basic_string* _Mid, std.basic_string* _Last, long* param3, std.basic_string* param4)
	{
		std.basic_string* next = _Mid;
		while (_First != next)
		{
			Module1.SwapStrings(_First++, next++);
			if (next == _Last)
			{
				next = _Mid;
			}
			else if (_First == _Mid)
			{
				_Mid = next;
			}
		}
	}

	internal unsafe static std.basic_string* MoveStringElements(std.basic_string* _First, std.basic_string* _Last, std.basic_string* _Dest, std.string_wrap_alloc* _Al, std.basic_string* param4, std._Nonscalar_ptr_iterator_tag param5)
	{
		for (; _First != _Last; _First++, _Dest++)
		{
			Module1.ConstructStringAt(_Al, _Dest, _First);
		}
		return _Dest;
	}

	internal unsafe static void DestroyStringElements(std.basic_string* _First, std.basic_string* _Last, std.string_wrap_alloc* _Al, std._Nonscalar_ptr_iterator_tag param3)
	{
		for (; _First != _Last; _First++)
		{
			Module1.DestroyStringAt(_Al, _First);
		}
	}

	internal unsafe static void ReleaseStringVector(std.string_vector* vector)
	{
		std.string_wrap_alloc allocator;
		Module1.GetStringAllocator((std.string_vector_val*)vector, &allocator);
		Module1.DestroyStrings(vector->_Myfirst, vector->_Mylast, &allocator);
		Module1.DeallocateStrings(&allocator, vector->_Myfirst, Module1.StringCapacity(vector));
		*vector = default(std.string_vector);
	}

	internal unsafe static string AnsiToManagedString(sbyte* _Ptr, ulong _Count)
	{
		return Encoding.Default.GetString((byte*)_Ptr, checked((int)_Count));
	}

	internal unsafe static int SetFormatFlags(std.ios_base* _Iosbase, int _Newfmtflags, int _Mask)
	{
		int fmtfl = _Iosbase->_Fmtfl;
		_Iosbase->_Fmtfl = (fmtfl & ~_Mask) | (_Newfmtflags & _Mask);
		return fmtfl;
	}

	internal unsafe static int SetFormatFlags(std.ios_base* _Iosbase, int _Newfmtflags)
	{
		int fmtfl = _Iosbase->_Fmtfl;
		_Iosbase->_Fmtfl = fmtfl | _Newfmtflags;
		return fmtfl;
	}

	internal unsafe static void FreeHeldBuffer(std.buffer_owner* owner)
	{
		Module1.delete(owner->_Ptr);
		owner->_Ptr = null;
	}

	internal unsafe static void FreeHeldSmallBuffer(std.small_buffer_owner* owner)
	{
		Module1.delete(owner->_Ptr);
		owner->_Ptr = null;
	}

	internal unsafe static void FreeHeldRawBuffer(std.raw_buffer_owner* owner)
	{
		Module1.delete(owner->_Ptr);
		owner->_Ptr = null;
	}

	internal unsafe static void TakeHeldBuffer(std.buffer_owner* owner, std.buffer_owner* _Right)
	{
		owner->_Ptr = _Right->_Ptr;
		_Right->_Ptr = null;
	}

	internal unsafe static void TakeHeldSmallBuffer(std.small_buffer_owner* owner, std.small_buffer_owner* _Right)
	{
		owner->_Ptr = _Right->_Ptr;
		_Right->_Ptr = null;
	}

	internal unsafe static void TakeHeldRawBuffer(std.raw_buffer_owner* owner, std.raw_buffer_owner* _Right)
	{
		owner->_Ptr = _Right->_Ptr;
		_Right->_Ptr = null;
	}

	private unsafe static void* globalLocale;

	/// <summary>
	/// The locale machinery is not rebuilt: one shared block, made on first use, stands for the
	/// global locale.
	/// </summary>
	internal unsafe static void* GlobalLocale([MarshalAs(UnmanagedType.U1)] bool _Incref)
	{
		// _Incref is ignored and no reference count is kept, where the library adds a reference to
		// the global locale when it is true.
		if (Module1.globalLocale == null)
		{
			Module1.globalLocale = Module1.@new(8uL);
		}
		return Module1.globalLocale;
	}

	/// <summary>
	/// The stream machinery is not rebuilt, so a sentry holds nothing to release.
	/// </summary>
	internal unsafe static void DestroySentryBase(std.basic_ostream._Sentry_base* operand)
	{
	}

	/// <summary>
	/// The exception machinery is not rebuilt, so an exception holds nothing to release.
	/// </summary>
	internal unsafe static void DestroyException(std.exception* operand)
	{
	}
}
