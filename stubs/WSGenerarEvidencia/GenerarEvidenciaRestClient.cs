// Stand-in for the proxy of the e-signature evidence web service (Reexpediciones.WSGenerarEvidencia),
// which can't be had: the types OficialiaController.CuadernosFirma (pkcs7) uses. The client hands the request to
// the service's stand-in in ServicioGenerarEvidencia.cs, in this process.
using System;

namespace Reexpediciones.WSGenerarEvidencia
{
    public enum CerticateType
    {
        Multiple
    }

    public class CertificateRequest
    {
        public string FileName { get; set; }
        public string Pkcs7Original { get; set; }
        public CerticateType CertificateType { get; set; }
        public string UserName { get; set; }
    }

    public class CertificateResponse
    {
        public string PdfBase64 { get; set; } = "";
        public string ErrorMessage { get; set; } = "";
    }

    public class GenerarEvidenciaRestClient : IDisposable
    {
        public CertificateResponse GenerarEvidencia(CertificateRequest request)
        {
            return ServicioGenerarEvidencia.GenerarEvidencia(request);
        }

        public void Dispose()
        {
        }
    }
}
