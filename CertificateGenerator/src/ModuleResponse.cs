/*
 * Property bags for module replies: an error code, or result plus error description.
 */
namespace CertificateGenerator
{
    public class ModuleErrorResponse
    {
        public int Error { get; set; }
    }

    public class ModuleResponse
    {
        public int Result { get; set; }
        public string ErrorDesc { get; set; }
    }
}
