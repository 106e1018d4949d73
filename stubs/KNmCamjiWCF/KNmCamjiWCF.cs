// Stand-in for the Kactus application server, which is not rebuilt here: it hosts IKNmCamjiWCF at
// net.tcp://localhost:{port}/KNmCamjiWCF, one instance per session, and answers each call from its
// arguments and the session. Usage: KNmCamjiWCF.exe PORT (Enter stops it).
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using KNmCamjiBD.ServiceReference;

namespace KNmCamjiWCF
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class KNmCamjiWCF : IKNmCamjiWCF
    {
        static readonly Dictionary<string, byte[]> Providers = new Dictionary<string, byte[]>();
        string user = "", company = "", program = "", process = "";

        public static ServiceHost Start(int port)
        {
            var host = new ServiceHost(typeof(KNmCamjiWCF));
            host.AddServiceEndpoint(typeof(IKNmCamjiWCF), new NetTcpBinding(SecurityMode.None), "net.tcp://localhost:" + port + "/KNmCamjiWCF");
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            var host = Start(int.Parse(args[0]));
            Console.WriteLine("KNmCamjiWCF stand-in listening on port " + args[0] + "; Enter stops it.");
            if (Console.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite); // no console to read: run until the process ends
            host.Close();
        }

        static string Item(object[] data, int index)
        {
            return data != null && data.Length > index ? Convert.ToString(data[index]) : "";
        }

        static object[] Join(object[] first, object[] rest)
        {
            return first.Concat(rest ?? new object[0]).ToArray();
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            pDataOUT = null;
            if (Item(pDataIN, 0) == "" || Item(pDataIN, 1) == "")
            {
                pStError = "Usuario o clave vacios: ingreso rechazado";
                return 1;
            }
            user = Item(pDataIN, 0);
            pDataOUT = new object[] { user };
            pStError = "";
            return 0;
        }

        public void AsignaEmpresa(object[] pDataIN) { company = Item(pDataIN, 0); }

        public void ActualizarSalidas(string pStCodProg) { program = pStCodProg; }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            pDataOUT = Join(new object[] { user, company, program }, pDataIN);
            return pDataIN.Length;
        }

        public DateTime BuscarFechaServidor() { return DateTime.Now; }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            pDataOUT = Join(pArrPrograma, new object[] { pStParams, pStTipUsua, pStCodUsua });
        }

        public int GenerarRMT(object[] pDataIN) { return pDataIN.Length; }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            pDataOUT = Join(new object[] { user }, pDataIN);
            pStError = "";
            return 0;
        }

        public int Procesar(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            process = Item(pDataIn, 0);
            pDataOut = new object[] { process };
            pStError = "";
            return 0;
        }

        public int Progreso(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            pDataOut = new object[] { process, 100 };
            pStError = "";
            return 0;
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            lock (Providers) Providers[ProviderName] = (byte[])Delta;
            ErrorCount = 0;
            return null;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            lock (Providers)
            {
                if (!Providers.ContainsKey(ProviderName))
                    throw new FaultException("El proveedor " + ProviderName + " no tiene datos");
                RecsOut = Params.Length;
                return Providers[ProviderName];
            }
        }

        public object AS_GetProviderNames()
        {
            lock (Providers) return string.Join(";", Providers.Keys);
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            return ProviderName + ":" + Data.Length + ":" + string.Join(";", Data);
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData) { return ProviderName; }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData) { return Row; }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            Params = ProviderName + ":" + CommandText;
        }
    }
}
