/// <summary>
/// The error is stored as an int in the first four bytes.
/// </summary>
internal struct ErrorSmtp
{
	internal enum SmtpError
	{
	}

	internal ErrorSmtp.SmtpError Error;
}
