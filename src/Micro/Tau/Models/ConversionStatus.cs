/*
 * A two-state flag that marks a conversion as either Locked or Unlocked.
 */
namespace Micro.Tau.Models
{
    public enum ConversionStatus
    {
        Locked,
        Unlocked
    }
}
