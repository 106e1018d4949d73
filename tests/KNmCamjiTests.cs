using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceModel;
using KNmCamjiBD;
using Xunit;

// Each test hosts the stand-in server on a free loopback port and joins KNmCamji to it as the client does.
public class KNmCamjiTests : IDisposable
{
    /// <summary>
    /// The port is chosen during field initialization, before the constructor starts the host on
    /// it.
    /// </summary>
    readonly int port = FreePort();
    readonly KNmCamji client = new KNmCamji();
    ServiceHost host;
    object data, owner;
    string error;
    int count;

    public KNmCamjiTests()
    {
        host = KNmCamjiWCF.KNmCamjiWCF.Start(port);
        client.Set_Appserver("localhost", port.ToString());
    }

    public void Dispose() { host.Abort(); }

    /// <summary>
    /// Binding to port 0 lets the system pick an unused loopback port, which is read back and
    /// released so the host can take it.
    /// </summary>
    static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int free = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return free;
    }

    int Login(string password) { return client.ProgramLogin(new object[] { "ana", password }, out data, out error); }

    /// <summary>
    /// A new host on the same port starts with fresh sessions, so the user saved by the old session
    /// is gone and the client's existing channel points at an aborted host.
    /// </summary>
    void RestartServer()
    {
        host.Abort();
        host = KNmCamjiWCF.KNmCamjiWCF.Start(port);
    }

    [Fact]
    public void Login_gives_0_and_the_servers_data()
    {
        Assert.Equal(0, Login("clave"));
        Assert.Equal(new object[] { "ana" }, data);
    }

    [Fact]
    public void Refused_login_gives_1_and_the_servers_text()
    {
        Assert.Equal(1, Login(""));
        Assert.Contains("rechazado", error);
        // With the host gone, the test expects a login to give 1 with some error text rather than
        // throw.
        host.Abort();
        Assert.Equal(1, Login("clave"));
        Assert.NotEmpty(error);
    }

    [Fact]
    public void Provider_calls_reach_the_server()
    {
        object parameters = new object[] { "a", "b" };
        Assert.Equal(DBNull.Value, client.AS_ApplyUpdates("dspEmpleados", new byte[] { 1, 2 }, 0, out count, ref owner));
        Assert.Contains("dspEmpleados", ((string)client.AS_GetProviderNames()).Split(';'));
        Assert.Equal(new byte[] { 1, 2 }, client.AS_GetRecords("dspEmpleados", -1, out count, 0, "SELECT", ref parameters, ref owner));
        Assert.Equal(2, count);
        // The expected answer is built as provider name, array length 2, then the items joined
        // with semicolons.
        Assert.Equal("dspEmpleados:2:x;y", client.AS_DataRequest("dspEmpleados", new object[] { "x", "y" }));
        Assert.Equal("dspEmpleados", client.AS_GetParams("dspEmpleados", ref owner));
        Assert.Equal(new byte[] { 3 }, client.AS_RowRequest("dspEmpleados", new byte[] { 3 }, 1, ref owner));
        client.AS_Execute("dspEmpleados", "DELETE", ref parameters, ref owner);
        Assert.Equal("dspEmpleados:DELETE", parameters);
    }

    [Fact]
    public void Provider_calls_convert_what_a_Midas_client_sends()
    {
        object parameters = DBNull.Value;
        client.AS_ApplyUpdates("dspConv", new byte[] { 9 }, 0, out count, ref owner);
        Assert.Equal(new byte[] { 9 }, client.AS_GetRecords("dspConv", -1, out count, 0, null, ref parameters, ref owner));
        Assert.Equal(1, count);
        Assert.Equal("", parameters);
        parameters = "single";
        client.AS_GetRecords("dspConv", -1, out count, 0, null, ref parameters, ref owner);
        Assert.Equal(1, count);
        Assert.Equal("", parameters);
        // DBNull sent as Data is expected to arrive as a one-element array whose only item renders
        // as empty text, giving "dspConv:1:".
        Assert.Equal("dspConv:1:", client.AS_DataRequest("dspConv", DBNull.Value));
    }

    [Fact]
    public void Generic_answers_the_query_in_the_session()
    {
        Login("clave");
        Assert.Equal(1, client.Generic(new object[] { "q" }, out data));
        Assert.Equal(new object[] { "ana", "", "", "q" }, data);
        Assert.Equal(1, client.Generic(DBNull.Value, out data));
        Assert.Equal("", ((object[])data)[3]);
    }

    [Fact]
    public void BuscarFechaServidor_gives_the_servers_date()
    {
        Assert.InRange(client.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
    }

    [Fact]
    public void Programs_are_updated_and_looked_up()
    {
        client.ActualizarSalidas("NM001");
        client.Generic(new object[0], out data);
        // ActualizarSalidas stores the program code in the session, which Generic reports at index
        // 2.
        Assert.Equal("NM001", ((object[])data)[2]);
        client.BuscarPathProgramaArreglo(new object[] { "NM001" }, "P", "U", "ana", out data);
        Assert.Equal(new object[] { "NM001", "P", "U", "ana" }, data);
    }

    [Fact]
    public void AsignaEmpresa_sets_the_sessions_company()
    {
        client.AsignaEmpresa(new object[] { "EMP01" });
        client.Generic(new object[0], out data);
        Assert.Equal("EMP01", ((object[])data)[1]);
    }

    [Fact]
    public void GenerarRMT_answers_the_servers_result()
    {
        Assert.Equal(2, client.GenerarRMT(new object[] { "2026", "12" }));
    }

    [Fact]
    public void EjecutarSQL_runs_in_the_session()
    {
        Login("clave");
        Assert.Equal(0, client.EjecutarSQL(new object[] { "SELECT 1" }, out data, out error));
        Assert.Equal(new object[] { "ana", "SELECT 1" }, data);
    }

    [Fact]
    public void Procesar_then_Progreso_follows_the_process()
    {
        client.Procesar(new object[] { "LIQ" }, out data, out error);
        Assert.Equal(0, client.Progreso(new object[0], out data, out error));
        // Progreso reports the last process named to Procesar together with 100.
        Assert.Equal(new object[] { "LIQ", 100 }, data);
        host.Abort();
        // After the host is aborted, Procesar is expected to give 1 rather than throw.
        Assert.Equal(1, client.Procesar(new object[] { "LIQ" }, out data, out error));
    }

    [Fact]
    public void A_fault_reaches_the_caller_as_a_COMException_with_its_message()
    {
        object parameters = DBNull.Value;
        var ex = Assert.Throws<COMException>(() => client.AS_GetRecords("dspNone", -1, out count, 0, "", ref parameters, ref owner));
        Assert.Contains("dspNone", ex.Message);
    }

    [Fact]
    public void A_lost_connection_reconnects_and_logs_in_again()
    {
        Login("clave");
        RestartServer();
        Assert.Equal(0, client.EjecutarSQL(new object[] { "SELECT 1" }, out data, out error));
        // The restarted server's session starts with an empty user, so "ana" coming back shows the
        // client logged in again with the credentials from the earlier login.
        Assert.Equal(new object[] { "ana", "SELECT 1" }, data);
    }

    [Fact]
    public void A_refused_relogin_raises_a_COMException_with_the_servers_text()
    {
        Login("");
        RestartServer();
        // The saved credentials had an empty password, so the automatic login after the restart is
        // refused and its text is expected in the exception.
        var ex = Assert.Throws<COMException>(() => client.EjecutarSQL(new object[] { "SELECT 1" }, out data, out error));
        Assert.Contains("rechazado", ex.Message);
    }

    [Fact]
    public void Dispose_closes_the_channel()
    {
        client.Dispose();
        // After Dispose the client is expected to throw instead of reconnecting.
        Assert.Throws<COMException>(() => client.Generic(new object[0], out data));
    }
}
