/*
 * Wraps a session-based WCF channel as a COM-visible object, so COM clients can call the provider
 * (AS_) operations and the application operations with object/variant parameters. Set_Appserver
 * must run first: it records the server and port and opens the channel held in com, which every
 * other method uses. Each method turns its object arguments into the object[] shapes that
 * IKNmCamjiWCF expects, then forwards the call. WCF faults and other exceptions come back as
 * COMException. On CommunicationException or TimeoutException some methods call InicializaServer,
 * which reopens the channel and replays the last ProgramLogin input before retrying once; the
 * others return or raise an error instead.
 */
using System;
using Midas;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace KNmCamjiBD
{
    /// <summary>
    /// COM-facing contract for the operations outside IAppServer. Its parameters are typed object
    /// so COM clients can pass variants, and KNmCamji narrows them to the object[] shapes of
    /// IKNmCamjiWCF.
    /// </summary>
    [ComVisible(true)]
    [Guid("1A0149D5-F88C-4DF3-97E0-2D818F598367")]
    public interface IAppServerGateway
    {
        /// <summary>
        /// Must be called before any other member, because it creates the channel they all use.
        /// </summary>
        void Set_Appserver(string server, string port);
        /// <summary>
        /// Returns 1 on failure, with the reason in p_txtError; its input is kept for later
        /// reconnects.
        /// </summary>
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);
        int Generic(object pDataIN, out object pDataOUT);
        DateTime BuscarFechaServidor();
        void ActualizarSalidas(string pStCodProg);
        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);
        Int32 GenerarRMT(object pDataIN);
        void AsignaEmpresa(object pDataIN);
        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
        int Procesar(object pDataIn, out object pDataOut, out string pStError);
        int Progreso(object pDataIn, out object pDataOut, out string pStError);
    }
    
    
    /// <summary>
    /// COM-creatable gateway registered under the ProgId below; AutoDual exposes a dual class
    /// interface besides IAppServerGateway and IAppServer.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0640E155-29B1-4D28-84B0-CA7E7EE431F5")]
    [ProgId("KNmCamjiBD.KNmCamji")]
    public class KNmCamji : IAppServerGateway, IAppServer, IDisposable
	{
        /// <summary>
        /// Inactivity text sent to COM callers, appended to the exception type name, when a call
        /// times out or loses its connection and is not retried.
        /// </summary>
        string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
        /// <summary>
        /// Channel created by Set_Appserver and null until then. Any earlier call fails with
        /// NullReferenceException, which the general catch clauses wrap as a COMException whose
        /// text starts with System.NullReferenceException.
        /// </summary>
        ServiceReference.IKNmCamjiWCF com;
        
        /// <summary>
        /// Input of the most recent ProgramLogin call, replayed by InicializaServer to log in again
        /// on a new channel.
        /// </summary>
        object g_data_in;
        /// <summary>
        /// Receive the output and error text of the login replayed by InicializaServer; the error
        /// text becomes the COMException message when that login returns 1.
        /// </summary>
        object g_data_out;
        string g_Txterror;
        /// <summary>
        /// Server and port from the last Set_Appserver call, reused by InicializaServer to rebuild
        /// the channel.
        /// </summary>
        string g_server;
        string g_port;

        /// <summary>
        /// Leaves com null, so COM clients create the object and then call Set_Appserver and
        /// ProgramLogin.
        /// </summary>
        public KNmCamji()
		{

        }

        #region privado

        /// <summary>
        /// Reconnects after a lost or timed-out channel. It builds a new channel to the stored
        /// server and port, then logs in again with the last login input. When that login reports 1
        /// it throws instead of returning, so callers retry only on a logged-in channel.
        /// </summary>
        private void InicializaServer()
        {
            // The contract requires sessions, so a new channel means a new session and the login
            // below must be repeated on it.
            this.Set_Appserver(this.g_server, this.g_port);
            // ProgramLogin never calls InicializaServer, so a failed reconnect cannot recurse. It
            // returns 1 on connection and timeout errors, and that result is handled here.
            if (this.ProgramLogin(this.g_data_in, out this.g_data_out, out this.g_Txterror) == 1)
            {
                throw new System.Runtime.InteropServices.COMException(this.g_Txterror);
            }
        }

        #endregion

        /// <summary>
        /// Each call replaces com with a fresh channel from KactusDiscovery.ServiceWrapper and
        /// records server and port for reconnects.
        /// </summary>
        public void Set_Appserver(string server, string port)
        {
            this.g_server = server;
            this.g_port = port;
            com = new KactusDiscovery.ServiceWrapper<ServiceReference.IKNmCamjiWCF>(server, port).Channel;
        }

        #region IAppServer Members

        /// <summary>
        /// Forwards a delta of changes to the named provider; after a lost connection or timeout it
        /// reconnects once and repeats the call.
        /// </summary>
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            try
            {
                object vResultado = this.com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                // A null result from the service reaches COM as DBNull.Value rather than a null
                // reference, and the retry paths keep the same rule.
                if (vResultado == null)
                {
                    return DBNull.Value;
                }
                return vResultado;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                // FaultException derives from CommunicationException, so this clause must come
                // first. Service-side faults are then reported rather than treated as a dropped
                // connection and retried.
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // The sibling catch clauses do not handle an exception thrown here, so a second
                // failure leaves the method as the raw exception.
                this.InicializaServer();
                object vResultado = this.com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (vResultado == null)
                {
                    return DBNull.Value;
                }
                return vResultado;
            }
            catch (System.TimeoutException ex)
            {
                this.InicializaServer();
                object vResultado = this.com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (vResultado == null)
                {
                    return DBNull.Value;
                }
                return vResultado;
            }
            catch (Exception ex)
            {
                // Any other error is reported as the type name followed directly by the message,
                // with no separator between them.
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Fetches up to Count records from the named provider; Params is first normalized into the
        /// object[] the contract requires.
        /// </summary>
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
        {
            // The service always receives a string as CommandText, never null.
            if (CommandText == null)
            {
                CommandText = "";
            }
            // DBNull becomes an empty string, which the next step wraps as the one-element array
            // {""}.
            if (Params is System.DBNull)
            {
                Params = "";
            }
            object[] var_Params;
            // An array is passed on as it is, and any other single value is wrapped; for example
            // Params = 5 becomes {5}.
            if (Params is object[] && !(Params is System.DBNull))
            {
                var_Params = (object[])Params;
            }
            else
            {
                var_Params = new object[1];
                var_Params[0] = Params;
            }
            try
            {
                object vResultado = this.com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref var_Params, ref OwnerData);
                // The caller always gets Params back as an empty string; values the service writes
                // into var_Params are not copied back.
                Params = "";
                return vResultado;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // Reconnects and retries once with the same normalized arguments; timeouts below
                // take the same path.
                this.InicializaServer();
                object vResultado = this.com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref var_Params, ref OwnerData);
                Params = "";
                return vResultado;
            }
            catch (System.TimeoutException ex)
            {
                this.InicializaServer();
                object vResultado = this.com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref var_Params, ref OwnerData);
                Params = "";
                return vResultado;
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Sends Data to the named provider. DBNull is replaced by {""}, and any other value must
        /// already be an object[].
        /// </summary>
        public object AS_DataRequest(string ProviderName, object Data)
        {
            object[] var_Data;
            if (!(Data is System.DBNull))
            {
                // This cast runs outside the try block, so a non-array Data leaves as
                // InvalidCastException instead of COMException. A null Data passes through as
                // null.
                var_Data = (object[])Data;
            }
            else
            {
                var_Data = new object[1];
                var_Data[0] = "";
            }
            try
            {
                return this.com.AS_DataRequest(ProviderName, var_Data);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // Only connection loss is retried here; a timeout is reported with the inactivity
                // message.
                this.InicializaServer();
                return this.com.AS_DataRequest(ProviderName, var_Data);
            }
            catch (System.TimeoutException ex)
            {
                // The text is the type name immediately followed by Message, for example
                // System.TimeoutException followed by the inactivity sentence with no space.
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Returns the provider list from the service, with one reconnect after a lost connection.
        /// </summary>
        public object AS_GetProviderNames()
        {
            try
            {
                return this.com.AS_GetProviderNames();
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                this.InicializaServer();
                return this.com.AS_GetProviderNames();
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Asks the named provider for its parameters; OwnerData is passed by reference both ways.
        /// </summary>
        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            try
            {
                return this.com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                this.InicializaServer();
                return this.com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Row request to the named provider, retried once after a lost connection, like
        /// AS_GetParams.
        /// </summary>
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            try
            {
                return this.com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                this.InicializaServer();
                return this.com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Runs CommandText on the named provider. Unlike the other AS_ calls, a lost connection is
        /// reported with the WCF message and not retried.
        /// </summary>
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            try
            {
                this.com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        #endregion

        #region KacwFou

        /// <summary>
        /// Permite Ingresar a las Aplicaciones
        /// </summary>
        /// <param name="p_data_in">Datos de Ingreso</param>
        /// <param name="p_data_out">Datos de Salida</param>
        /// <param name="p_txtError">Mensaje de Error</param>
        /// <returns>Status del Proceso 1 -> Error</returns>
        public Int32 ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
		{
			// ProgramLogin answers connection failures with a return code instead of reconnecting,
			// which lets InicializaServer call it without looping.
			try
			{
				// Stored before the call, so the input is kept for reconnects even when this login
				// fails.
				this.g_data_in = p_data_in;
				
				object[] var_out;
				// The cast is inside try, so a non-array input is reported by the last catch as a
				// COMException.
				Int32 vResultado = com.ProgramLogin((object[])p_data_in, out var_out, out p_txtError);
				p_data_out = var_out;
				return vResultado;
                
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // On a connection failure p_data_out becomes a boxed 0 and the return value is 1,
                // matching the error status in the summary.
                p_data_out = 0;
                p_txtError = ex.Message;
                return 1;
            }
            catch (System.TimeoutException ex)
            {
                p_data_out = 0;
                p_txtError = ex.Message;
                return 1;
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
		}
		
        /// <summary>
        /// Permite realizar Consultas
        /// </summary>
        /// <param name="pDataIN">Datos de Ingreso</param>
        /// <param name="pDataOUT">Resultado de la Consulta</param>
        public Int32 Generic(object pDataIN, out object pDataOUT)
        {
            // Uses the same DBNull substitution as AS_DataRequest. Other values are cast before
            // try, so a non-array can escape as InvalidCastException.
            object[] var_in;
            if (pDataIN is System.DBNull)
            {
                var_in = new object[1];
                var_in[0] = "";
            }
            else
            {
                var_in = (object[])pDataIN;
            }

            try
            {
                object[] var_out;
                Int32 vResultado = com.Generic(var_in, out var_out);
                pDataOUT = var_out;
                return vResultado;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // Generic does not reconnect; connection loss and timeouts both yield the
                // inactivity message.
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }


        /// <summary>
        /// Busca la fecha del Servidor
        /// </summary>
        public DateTime BuscarFechaServidor()
        {
            try
            {
                // No retry here: every failure becomes a COMException. Transport errors show the
                // type name, two spaces and the inactivity message.
                return this.com.BuscarFechaServidor();
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName+"  "+Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }
        
        /// <summary>
        /// Actualiza las Salidas para un Programa Determinado
        /// </summary>
        /// <param name="pStCodProg">Codigo del Programa</param>
        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                // Uses the same error mapping as BuscarFechaServidor.
                this.com.ActualizarSalidas(pStCodProg);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }
        
        /// <summary>
        /// Busca El path.
        /// </summary>
        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {
            try
            {
                object[] var_programa_out;
                // The cast is inside try, so a non-array pArrPrograma reaches the final catch and
                // is reported as System.InvalidCastException with its message.
                this.com.BuscarPathProgramaArreglo((object[])pArrPrograma, pStParams, pStTipUsua, pStCodUsua, out var_programa_out);
                pDataOUT = var_programa_out;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }
        
        /// <summary>
        /// Genera el RMT
        /// </summary>
        /// <returns>Resultado de la Respuesta.</returns>
        public Int32 GenerarRMT(object pDataIN)
        {
            try
            {
                // A non-array pDataIN is reported through the final catch, and transport errors
                // are not retried.
                return com.GenerarRMT((object[])pDataIN);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Asigna la Empresa en el Objeto
        /// </summary>
        public void AsignaEmpresa(object pDataIN)
        {
            try
            {
                // Forwarded once; transport errors are reported with the inactivity message, not
                // retried.
                com.AsignaEmpresa((object[])pDataIN);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }
        

        #region IAMIDOL_EJECUTARPROCESOS

        /// <summary>
        /// Ejecuta SQL
        /// </summary>
        /// <param name="pStError">Mensaje de Error</param>
        public Int32 EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
        {
            // Runs the SQL request on the service; connection loss and timeouts reconnect once and
            // resend the same pDataIN.
            try
            {
                object[] var_data_out;
                Int32 vResultado = this.com.EjecutarSQL((object[])pDataIN, out var_data_out, out pStError);
                pDataOUT = var_data_out;
                return vResultado;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                this.InicializaServer();
                object[] var_data_out;
                Int32 vResultado = this.com.EjecutarSQL((object[])pDataIN, out var_data_out, out pStError);
                pDataOUT = var_data_out;
                return vResultado;
            }
            catch (System.TimeoutException ex)
            {
                this.InicializaServer();
                object[] var_data_out;
                Int32 vResultado = this.com.EjecutarSQL((object[])pDataIN, out var_data_out, out pStError);
                pDataOUT = var_data_out;
                return vResultado;
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        #endregion
        
        #region IKNmCamjiFou

        /// <summary>
        /// Procesa
        /// </summary>
        /// <param name="pStError">Mensaje de Error</param>
        public Int32 Procesar(object pDataIn, out object pDataOut, out string pStError)
        {
            // Like ProgramLogin, transport errors return 1, put a boxed 0 in pDataOut and the WCF
            // message in pStError, without reconnecting.
            try
            {
                object[] var_data_out;
                Int32 vResultado = this.com.Procesar((object[])pDataIn, out var_data_out, out pStError);
                pDataOut = var_data_out;
                return vResultado;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                pDataOut = 0;
                pStError = ex.Message;
                return 1;
            }
            catch (System.TimeoutException ex)
            {
                pDataOut = 0;
                pStError = ex.Message;
                return 1;
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Función que retorna el progreso del Proceso en ejecución:
        /// </summary>
        /// <param name="pStError">Mensaje de Error</param>
        public Int32 Progreso(object pDataIn, out object pDataOut, out string pStError)
        {
            // Polls progress. Unlike Procesar, connection loss and timeouts reconnect and repeat
            // the call once.
            try
            {
                object[] var_data_out;
                Int32 vResultado = this.com.Progreso((object[])pDataIn, out var_data_out, out pStError);
                pDataOut = var_data_out;
                return vResultado;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                this.InicializaServer();
                object[] var_data_out;
                Int32 vResultado = this.com.Progreso((object[])pDataIn, out var_data_out, out pStError);
                pDataOut = var_data_out;
                return vResultado;
            }
            catch (System.TimeoutException ex)
            {
                this.InicializaServer();
                object[] var_data_out;
                Int32 vResultado = this.com.Progreso((object[])pDataIn, out var_data_out, out pStError);
                pDataOut = var_data_out;
                return vResultado;
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        #endregion

        #endregion

        private void OnChannelFaulted(Object sender, EventArgs e)
        {
        }

        #region IDisposable Members
        /// <summary>
        /// Releases the channel. A faulted WCF channel must be aborted because Close on it throws;
        /// otherwise it is closed gracefully.
        /// </summary>
        public void Dispose()
        {
            // Nothing is released when Set_Appserver was never called.
            if (com != null)
            {
                if (((System.ServiceModel.IClientChannel)com).State == System.ServiceModel.CommunicationState.Faulted)
                {
                    ((System.ServiceModel.IClientChannel)com).Abort();
                }
                else
                {
                    ((System.ServiceModel.IClientChannel)com).Close();
                }
            }
        }

        #endregion
    }


    
}
