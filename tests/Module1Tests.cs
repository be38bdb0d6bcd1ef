/*
 * xUnit facts build native strings and vectors with Module1's constructors, fill them with its
 * insert methods and read them back as managed strings. Apart from one check of vector capacity,
 * no fact reads the layouts directly. MakeString and Text form the bridge: NUL-terminated ASCII
 * bytes go in, and a string's begin pointer comes back out as text. Strings and vectors made here
 * go back to Module1's delete or destroy calls before each fact ends.
 */
using System;
using System.Text;
using Xunit;

/// <summary>
/// Module1's own rules for its string and recipient vectors and its string clean-up, reached
/// through its own methods.
/// </summary>
public unsafe class Module1Tests
{
	private static std.basic_string MakeString(string text)
	{
		std.basic_string result;
		// The array is pinned only inside this block, but the string is read after it, so the test
		// relies on ConstructString copying the characters.
		fixed (byte* ptr = Encoding.ASCII.GetBytes(text + "\0"))
		{
			Module1.ConstructString(&result, (sbyte*)ptr);
		}
		return result;
	}

	private static string Text(std.basic_string* value)
	{
		std.string_iterator iterator;
		// Text reads from the string's begin pointer; ToManagedString takes the address of that
		// pointer.
		sbyte* ptr = Module1.StringIteratorPointer(Module1.StringBegin(value, &iterator));
		return Module1.ToManagedString(&ptr);
	}

	private static void InsertString(std.string_vector* vector, long position, string text)
	{
		std.basic_string value = MakeString(text);
		std.string_vector_iterator where, inserted;
		Module1.AdvanceStringVectorIterator(Module1.StringVectorBegin(vector, &where), position);
		// The iterator and the const iterator are each a single pointer, so the cast passes the
		// same position.
		Module1.InsertStringAt(vector, &inserted, *(std.string_vector_const_iterator*)&where, &value);
		Assert.True(Module1.StringVectorIteratorPointer(&inserted) == Module1.StringAt(vector, (ulong)position));
		// The vector's element is read later, so the local value is freed here and only the
		// inserted copy is kept.
		Module1.DeleteString(&value, 0u);
	}

	[Fact]
	public void InsertStringAtKeepsTheOrderAndStringAtCheckedStopsAtTheEnd()
	{
		std.string_vector vector;
		Module1.ConstructStringVectorValue((std.string_vector_val*)&vector, null);
		std.string_vector* ptr = &vector;
		// Traced: [c], then a at 0 gives [a c], then b at 1 gives [a b c], and d at 3, the end,
		// gives [a b c d].
		InsertString(ptr, 0, "c");
		InsertString(ptr, 0, "a");
		InsertString(ptr, 1, "b");
		InsertString(ptr, 3, "d");
		Assert.Equal("a b c d", string.Join(" ", Text(Module1.StringAtChecked(ptr, 0)), Text(Module1.StringAtChecked(ptr, 1)), Text(Module1.StringAtChecked(ptr, 2)), Text(Module1.StringAtChecked(ptr, 3))));
		// Index 4 equals the size, so it is the first index out of range.
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.StringAtChecked(ptr, 4));
		Module1.DestroyStringVector(ptr);
	}

	[Fact]
	public void InsertRecipientAtTheFrontGrowsByHalfAndRecipientAtFindsEach()
	{
		std.recipient_vector vector;
		Module1.ConstructRecipientVectorValue((std.recipient_vector_val*)&vector, null);
		// Growth adds half the old capacity, or takes the needed size when that is more. From 1 to
		// 2 adds nothing, so it takes 2; with 4 full, 4 + 2 = 6; with 9 full, 9 + 4 = 13.
		long[] capacities = { 1, 2, 3, 4, 6, 6, 9, 9, 9, 13 };
		for (int i = 0; i < capacities.Length; i++)
		{
			EncryptedSMTPMail.Recipient recipient;
			recipient.Name = MakeString("name" + i);
			recipient.Address = MakeString("user" + i + "@example.org");
			std.recipient_vector_iterator where, inserted;
			Module1.RecipientBegin(&vector, &where);
			Module1.InsertRecipient(&vector, &inserted, *(std.recipient_vector_const_iterator*)&where, &recipient);
			Module1.DeleteRecipient(&recipient, 0u);
			Assert.Equal(capacities[i], vector._Myend - vector._Myfirst);
		}
		for (int i = 0; i < capacities.Length; i++)
		{
			// Each insert goes to the front, so index 0 holds name9 and index 9 holds name0.
			int inserted = capacities.Length - 1 - i;
			Assert.Equal("name" + inserted, Text(&Module1.RecipientAt(&vector, (ulong)i)->Name));
			Assert.Equal("user" + inserted + "@example.org", Text(&Module1.RecipientAt(&vector, (ulong)i)->Address));
		}
		Module1.DestroyRecipientVector(&vector);
	}

	[Fact]
	public void NormalizeStringCutsWhiteSpaceAtBothEndsOnly()
	{
		// Space, tab, vertical tab, form feed, CR and LF are all trimmed, while the inner space
		// stays.
		std.basic_string value = MakeString(" \t\v user name@example.org \f\r\n");
		Module1.NormalizeString(&value);
		Assert.Equal("user name@example.org", Text(&value));
		fixed (byte* at = Encoding.ASCII.GetBytes("@\0"), space = Encoding.ASCII.GetBytes(" \0"))
		{
			// "user name" is 9 characters, so '@' is at 9 and the space is at 4. Searching from 5
			// finds nothing and gives ulong.MaxValue.
			Assert.Equal(9uL, Module1.FindString(&value, (sbyte*)at, 0uL));
			Assert.Equal(4uL, Module1.FindString(&value, (sbyte*)space, 0uL));
			Assert.Equal(ulong.MaxValue, Module1.FindString(&value, (sbyte*)space, 5uL));
		}
		// A string of only white space trims to empty.
		std.basic_string blank = MakeString(" \r\n ");
		Module1.NormalizeString(&blank);
		Assert.Equal("", Text(&blank));
		Module1.DeleteString(&value, 0u);
		Module1.DeleteString(&blank, 0u);
	}
}
