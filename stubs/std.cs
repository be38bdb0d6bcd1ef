// Stand-in for the C++ standard library's types and the C++/CLI marshalling buffers that Module1
// uses. Plain layouts: a string is its character pointer (heap storage, NUL-terminated), size and
// capacity in 32 bytes; a vector is three pointers, first, last and end of storage; an iterator,
// holder or buffer is its pointer. Types whose layout nothing reads are empty.
using System.Runtime.InteropServices;

namespace std
{
	/// <summary>
	/// MSVC's std::string keeps strings of up to 15 characters inline, in a 16-byte buffer that
	/// shares space with the pointer. This stub always points _Ptr at separate storage, though its
	/// total size of 32 bytes matches.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal unsafe struct basic_string
	{
		internal sbyte* _Ptr;

		internal ulong _Mysize;

		internal ulong _Myres;
	}

	internal unsafe struct recipient_vector
	{
		internal EncryptedSMTPMail.Recipient* _Myfirst;

		internal EncryptedSMTPMail.Recipient* _Mylast;

		internal EncryptedSMTPMail.Recipient* _Myend;
	}

	internal unsafe struct string_vector
	{
		internal basic_string* _Myfirst;

		internal basic_string* _Mylast;

		internal basic_string* _Myend;
	}

	internal unsafe struct recipient_vector_iterator
	{
		internal EncryptedSMTPMail.Recipient* _Ptr;
	}

	internal unsafe struct recipient_vector_const_iterator
	{
		internal EncryptedSMTPMail.Recipient* _Ptr;
	}

	internal unsafe struct string_vector_iterator
	{
		internal basic_string* _Ptr;
	}

	internal unsafe struct string_vector_const_iterator
	{
		internal basic_string* _Ptr;
	}

	internal unsafe struct string_iterator
	{
		internal sbyte* _Ptr;
	}

	internal unsafe struct string_const_iterator
	{
		internal sbyte* _Ptr;
	}

	internal unsafe struct buffer_holder
	{
		internal void* _Ptr;
	}

	internal unsafe struct buffer_owner
	{
		internal void* _Ptr;
	}

	internal unsafe struct small_buffer_holder
	{
		internal void* _Ptr;
	}

	internal unsafe struct small_buffer_owner
	{
		internal void* _Ptr;
	}

	internal unsafe struct raw_buffer_holder
	{
		internal void* _Ptr;
	}

	internal unsafe struct raw_buffer_owner
	{
		internal void* _Ptr;
	}

	internal unsafe struct locale
	{
		internal void* _Ptr;
	}

	internal struct ios_base
	{
		internal int _Fmtfl;
	}

	internal struct char_holder
	{
		internal sbyte _Ch;
	}

	internal struct ref_count
	{
		internal long _Uses;
	}

	internal struct basic_ostream
	{
		internal struct sentry
		{
		}

		internal struct _Sentry_base
		{
		}
	}

	internal struct _Container_base0
	{
	}

	internal struct _Iterator_base0
	{
	}

	internal struct _Ignore
	{
	}

	internal struct _Nonscalar_ptr_iterator_tag
	{
	}

	internal struct _String_val
	{
	}

	internal struct codecvt_char
	{
	}

	internal struct exception
	{
	}

	internal struct file_buffer
	{
	}

	internal struct ignore_object
	{
	}

	internal struct memory_resource
	{
	}

	internal struct new_delete_resource
	{
	}

	internal struct random_access_iterator_tag
	{
	}

	internal struct range_error
	{
	}

	internal struct recipient_allocator
	{
	}

	internal struct recipient_vector_storage
	{
	}

	internal struct recipient_vector_val
	{
	}

	internal struct recipient_wrap_alloc
	{
	}

	internal struct string_allocator
	{
	}

	internal struct string_vector_storage
	{
	}

	internal struct string_vector_val
	{
	}

	internal struct string_wrap_alloc
	{
	}
}

namespace msclr.interop.details
{
	internal unsafe struct char_buffer
	{
		internal sbyte* _Ptr;
	}

	internal unsafe struct wchar_buffer
	{
		internal char* _Ptr;
	}
}
