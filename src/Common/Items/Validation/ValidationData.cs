/*
 * Empty abstract base for validation argument types.
 */
namespace GarriNix.Common.Items.Validation
{

    public abstract class ValidationData
    {
    }


}
