/*
 * Sends event and error records to a remote logging service through one static proxy that is
 * shared by every call. Each public method checks whether the proxy already has a credential. If
 * not, it builds one from the CONSTANTES values before calling the matching service method. The
 * overloads without a session ID call the anonymous service methods, and the others pass the
 * session ID through. RegistraVisita logs the machine and user names with a fixed "Version Check"
 * message.
 */
using System;

namespace Galrovik
{
    public class Log
    {
        /// <summary>
        /// Shared by all the static methods, so a credential set on it once stays for the rest of
        /// the process.
        /// </summary>
        private static GamersWindowRelocator.com.galrovik.log.Servicio sv = new GamersWindowRelocator.com.galrovik.log.Servicio();

        /// <summary>
        /// Called from every public method when CredencialValue is null, so the first logging call
        /// of any kind sets the credential and later calls reuse it.
        /// </summary>
        private static void asignaCredencial()
        {
            GamersWindowRelocator.com.galrovik.log.Credencial credencial = new GamersWindowRelocator.com.galrovik.log.Credencial();
            credencial.IDWebSite = CONSTANTES.IDWEBSITE;
            credencial.userName = CONSTANTES.SV_USERNAME;
            credencial.password = CONSTANTES.SV_PASSWORD;
            sv.CredencialValue = credencial;
        }

        public static void RegistraVisita(string culture)
        {
            // Example: on machine PC1 with user ana the origin becomes "PC1|ana"; the culture
            // argument is not part of the record.
            RegistraSuceso(Environment.MachineName + "|" + Environment.UserName, "Version Check");
        }

        public static void RegistraSuceso(string origen, string mensaje)
        {
            if (sv.CredencialValue == null)
            {
                asignaCredencial();
            }
            // No session ID is passed, so the service call is the anonymous variant.
            sv.RegistraSucesoAnonimo(origen, mensaje);
        }

        public static void RegistraSuceso(string origen, string mensaje, string SessionID)
        {
            if (sv.CredencialValue == null)
            {
                asignaCredencial();
            }
            // Same lazy credential step as above, then the event is tied to the caller's session
            // ID.
            sv.RegistraSuceso(origen, mensaje, SessionID);
        }

        public static void RegistraError(string mensaje, string stackTrace)
        {
            if (sv.CredencialValue == null)
            {
                asignaCredencial();
            }
            // Sends the error text and stack trace without a session.
            sv.RegistraErrorAnonimo(mensaje, stackTrace);
        }

        public static void RegistraError(string mensaje, string stackTrace, string SessionID)
        {
            if (sv.CredencialValue == null)
            {
                asignaCredencial();
            }
            // Error report bound to a session ID.
            sv.RegistraError(mensaje, stackTrace, SessionID);
        }
    }

    public class CONSTANTES
    {
        public const int IDWEBSITE = 8;
        public const string SV_USERNAME = "YOUR_LOG_SERVICE_USER";
        public const string SV_PASSWORD = "YOUR_LOG_SERVICE_PASSWORD";
        public const string REMOTE_ADDR = "REMOTE_ADDR";
        public const string REMOTE_HOST = "REMOTE_HOST";
        public const string HTTP_ACCEPT_CHARSET = "HTTP_ACCEPT_CHARSET";
        public const string HTTP_ACCEPT_LANGUAGE = "HTTP_ACCEPT_LANGUAGE";
        public const string HTTP_USER_AGENT = "HTTP_USER_AGENT";
        public const string INDICE_CADENA_CONEXION = "CadenaDeConexion";
        public const string HTTP_REFERER = "HTTP_REFERER";
        public const string PATH_INFO = "PATH_INFO";
        public const bool LOGGEAR = true;
    }
}
