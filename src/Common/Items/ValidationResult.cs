/*
 * Validation outcome as a result code plus an optional message, which is null when the result is
 * built from a code alone.
 */
namespace GarriNix.Common.Items
{
	using GarriNix.Attributes;

	public class ValidationResult
	{
		public ValidationResultCode validationResultCode;
		public string message;

		[Preserve] [JsonConstructor]
		public ValidationResult()
		{
		}

		public ValidationResult( ValidationResultCode code, string msg = null )
		{
			validationResultCode = code;
			message = msg;
		}
	}
}
