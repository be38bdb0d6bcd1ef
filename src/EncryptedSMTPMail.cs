/// <summary>
/// A recipient is two strings of 32 bytes, 64 bytes in all, as the recipient vectors step over them.
/// </summary>
internal struct EncryptedSMTPMail
{
	internal struct Recipient
	{
		internal std.basic_string Name;

		internal std.basic_string Address;
	}
}
