namespace Micro.Tau.Models
{
    /// <summary>
    /// A product in the store, with its price and whether it is bought.
    /// </summary>
    public class ConversionModel
    {
        public ConversionType Type { get; set; }
        public string Price { get; set; }
        public ConversionStatus Status { get; set; }
    }
}
