// Stand-in for the e-signature evidence web service, which can't be had. It decodes the PKCS#7 it
// receives (base64 of an attached SignedCms, as OficialiaController.CuadernosFirma's pkcs7 builds it), checks the
// signature without the chain (the certificates are self-made) and answers with the signed content,
// the PDF, in base64; a PKCS#7 that can't be read or whose signature fails answers with ErrorMessage.
using System;
using System.Security.Cryptography.Pkcs;

namespace Reexpediciones.WSGenerarEvidencia
{
    internal static class ServicioGenerarEvidencia
    {
        public static CertificateResponse GenerarEvidencia(CertificateRequest request)
        {
            CertificateResponse respuesta = new CertificateResponse();
            try
            {
                SignedCms signedCms = new SignedCms();
                signedCms.Decode(Convert.FromBase64String(request.Pkcs7Original));
                signedCms.CheckSignature(true);
                respuesta.PdfBase64 = Convert.ToBase64String(signedCms.ContentInfo.Content);
            }
            catch (Exception exc)
            {
                respuesta.ErrorMessage = exc.Message;
            }
            return respuesta;
        }
    }
}
