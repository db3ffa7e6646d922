using Newtonsoft.Json;

namespace Micro.Tau.Models
{
    /// <summary>
    /// A named pair of PDF passwords: the user password opens the PDF, the owner password edits it.
    /// </summary>
    public class Credential
    {
        public string Name { get; set; }
        public string UserPassword { get; set; }
        public string OwnerPassword { get; set; }

        [JsonIgnore]
        public string FullPassword => $"User: {UserPassword} - Owner: {OwnerPassword}";
    }
}
