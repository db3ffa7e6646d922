/*
 * Contract for encrypting a named PDF with user and owner passwords.
 */
using System.Threading.Tasks;

namespace Micro.Tau.Data
{
    public interface IMicroService
    {
        Task<string> EncryptPdf(string fileName, string userPassword, string ownerPassword);
    }
}
