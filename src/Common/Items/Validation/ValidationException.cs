/*
 * Exception that carries a failed ValidationResult: its message becomes the exception message and
 * its code is kept in code.
 */
using System;

namespace GarriNix.Common.Items.Validation
{
    public class ValidationException : Exception
    {
        public ValidationResultCode code;

        public ValidationException(ValidationResult validationResult) : base(validationResult.message)
        {
            code = validationResult.validationResultCode;
        }
    }
}
