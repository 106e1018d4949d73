// Plays the Delphi client's part: creates KNmCamji, connects, logs in and calls each of its methods once.
// Usage: Example.exe SERVER PORT USER PASSWORD COMPANY
using System;
using System.Runtime.InteropServices;
using KNmCamjiBD;

static class Program
{
    /// <summary>
    /// Renders results recursively: object arrays become braces around their rendered items, byte
    /// arrays become hyphen-separated hex pairs, DBNull is named, and anything else goes through
    /// Convert.ToString, so new object[] { "ana", new byte[] { 1, 2 } } prints as {ana, bytes
    /// 01-02}.
    /// </summary>
    static string Show(object value)
    {
        var items = value as object[];
        if (items != null) return "{" + string.Join(", ", Array.ConvertAll(items, Show)) + "}";
        var bytes = value as byte[];
        if (bytes != null) return "bytes " + BitConverter.ToString(bytes);
        return value is DBNull ? "DBNull" : Convert.ToString(value);
    }

    /// <summary>
    /// A COMException is printed with its message instead of ending the run, so every later call is
    /// still tried; any other exception type still propagates out of Main.
    /// </summary>
    static void Call(string name, Func<object> call)
    {
        try { Console.WriteLine(name + ": " + Show(call())); }
        catch (COMException ex) { Console.WriteLine(name + ": COMException " + ex.Message); }
    }

    /// <summary>
    /// Reads args[0] to args[4] without checking their count, so fewer than five arguments throws
    /// before anything is printed.
    /// </summary>
    static int Main(string[] args)
    {
        var server = new KNmCamji();
        server.Set_Appserver(args[0], args[1]);
        // The same data, owner and parameters variables are reused as out and ref targets by
        // several calls below, so a call can see what an earlier one left in them.
        object data, owner = null, parameters = DBNull.Value;
        string error;
        // A result of 1 means the login failed; the error text is printed and the process exits
        // with code 1 without trying any other call.
        if (server.ProgramLogin(new object[] { args[2], args[3] }, out data, out error) == 1)
        {
            Console.WriteLine("ProgramLogin: " + error);
            return 1;
        }
        Console.WriteLine("ProgramLogin: " + Show(data));
        // Methods that return nothing are wrapped to return "ok" so Call has something to print.
        Call("AsignaEmpresa", () => { server.AsignaEmpresa(new object[] { args[4] }); return "ok"; });
        Call("ActualizarSalidas", () => { server.ActualizarSalidas("NM001"); return "ok"; });
        Call("Generic", () => { server.Generic(new object[] { "EMPLEADOS" }, out data); return data; });
        Call("BuscarFechaServidor", () => server.BuscarFechaServidor());
        Call("BuscarPathProgramaArreglo", () => { server.BuscarPathProgramaArreglo(new object[] { "NM001" }, "P", "U", args[2], out data); return data; });
        Call("GenerarRMT", () => server.GenerarRMT(new object[] { "2026", "12" }));
        int count;
        Call("AS_ApplyUpdates", () => server.AS_ApplyUpdates("dspEmpleados", new byte[] { 1, 2, 3 }, 0, out count, ref owner));
        Call("AS_GetProviderNames", () => server.AS_GetProviderNames());
        Call("AS_GetRecords", () => server.AS_GetRecords("dspEmpleados", -1, out count, 0, null, ref parameters, ref owner));
        Call("AS_DataRequest", () => server.AS_DataRequest("dspEmpleados", DBNull.Value));
        Call("AS_GetParams", () => server.AS_GetParams("dspEmpleados", ref owner));
        Call("AS_RowRequest", () => server.AS_RowRequest("dspEmpleados", new byte[] { 4, 5 }, 1, ref owner));
        // AS_Execute gives its answer only through the ref parameters, so that variable is what
        // gets printed.
        Call("AS_Execute", () => { server.AS_Execute("dspEmpleados", "DELETE", ref parameters, ref owner); return parameters; });
        Call("EjecutarSQL", () => { server.EjecutarSQL(new object[] { "SELECT 1" }, out data, out error); return data; });
        Call("Procesar", () => { server.Procesar(new object[] { "LIQUIDACION" }, out data, out error); return data; });
        Call("Progreso", () => { server.Progreso(new object[0], out data, out error); return data; });
        server.Dispose();
        return 0;
    }
}
