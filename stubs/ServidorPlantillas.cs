// Sustituto del repositorio de plantillas de SET (servicio web ServicioWebPlantillas).
//
// El repositorio real no está disponible: este programa contesta, en SOAP 1.1 document/literal
// con el espacio de nombres http://tempuri.org/, las operaciones que usa el diálogo
// DialogoSeleccionarPlantilla (VerificarCredenciales, RegistrarLogin, ListadoPlantillas,
// CargarPlantilla, RegistrarSeleccionPlantilla). Acepta un único usuario y clave, lista los
// ficheros .stp de su carpeta, devuelve sus bytes y anota cada login y cada selección en
// <carpeta>/registro.log. Escucha sólo en 127.0.0.1, en http://127.0.0.1:<puerto>/SET/stp/stp.asmx
//
// Compilar:  mcs -out:ServidorPlantillas.exe -r:System.Xml.dll ServidorPlantillas.cs
// Ejecutar:  mono ServidorPlantillas.exe <puerto> <usuario> <clave> <carpeta>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

class ServidorPlantillas
{
    const string NS = "http://tempuri.org/";
    const string SOAP = "http://schemas.xmlsoap.org/soap/envelope/";

    static string sUsuario, sClave, sCarpeta;

    static void Main(string[] args)
    {
        if (args.Length != 4)
        {
            Console.Error.WriteLine("Uso: mono ServidorPlantillas.exe <puerto> <usuario> <clave> <carpeta>");
            Environment.Exit(2);
        }
        sUsuario = args[1];
        sClave = args[2];
        sCarpeta = Path.GetFullPath(args[3]);

        HttpListener hl = new HttpListener();
        hl.Prefixes.Add("http://127.0.0.1:" + args[0] + "/SET/stp/");
        hl.Start();
        Console.WriteLine("Escuchando en http://127.0.0.1:" + args[0] + "/SET/stp/stp.asmx");
        Console.Out.Flush();

        while (true)
        {
            HttpListenerContext ctx = hl.GetContext();
            try
            {
                Atender(ctx);
            }
            catch (Exception ex)
            {
                Responder(ctx, 500, "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>"
                          + Escapar(ex.Message) + "</faultstring></soap:Fault>");
            }
        }
    }

    static void Atender(HttpListenerContext ctx)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(ctx.Request.InputStream);
        XmlNamespaceManager nsm = new XmlNamespaceManager(doc.NameTable);
        nsm.AddNamespace("soap", SOAP);
        XmlElement op = (XmlElement)doc.SelectSingleNode("/soap:Envelope/soap:Body/*", nsm);
        string sOp = op.LocalName;
        string sResultado = "";

        switch (sOp)
        {
            case "VerificarCredenciales":
                bool bValido = Param(op, "usuario") == sUsuario && Param(op, "clave") == sClave;
                sResultado = bValido ? "true" : "false";
                break;
            case "RegistrarLogin":
                Registrar("Login: " + Param(op, "usuario"));
                sResultado = null;
                break;
            case "RegistrarSeleccionPlantilla":
                Registrar("Selección: " + Param(op, "usuario") + " -> " + Param(op, "plantilla"));
                sResultado = null;
                break;
            case "ListadoPlantillas":
                StringBuilder sb = new StringBuilder();
                string[] ficheros = Directory.GetFiles(sCarpeta, "*.stp");
                Array.Sort(ficheros);
                foreach (string f in ficheros)
                {
                    sb.Append("<string>" + Escapar(Path.GetFileName(f)) + "</string>");
                }
                sResultado = sb.ToString();
                break;
            case "CargarPlantilla":
                // Sólo nombres de fichero de la carpeta, nunca rutas
                string sFichero = Path.Combine(sCarpeta, Path.GetFileName(Param(op, "nombre")));
                sResultado = Convert.ToBase64String(File.ReadAllBytes(sFichero));
                break;
            default:
                throw new Exception("Operación desconocida: " + sOp);
        }

        if (sResultado == null)
            Responder(ctx, 200, "<" + sOp + "Response xmlns=\"" + NS + "\" />");
        else
            Responder(ctx, 200, "<" + sOp + "Response xmlns=\"" + NS + "\"><" + sOp + "Result>"
                      + sResultado + "</" + sOp + "Result></" + sOp + "Response>");
    }

    static string Param(XmlElement op, string sNombre)
    {
        foreach (XmlNode n in op.ChildNodes)
        {
            if (n.LocalName == sNombre) return n.InnerText;
        }
        return "";
    }

    static void Registrar(string sLinea)
    {
        File.AppendAllText(Path.Combine(sCarpeta, "registro.log"),
                           DateTime.Now.ToString("s") + " " + sLinea + Environment.NewLine);
    }

    static string Escapar(string s)
    {
        return System.Security.SecurityElement.Escape(s);
    }

    static void Responder(HttpListenerContext ctx, int iEstado, string sCuerpo)
    {
        byte[] datos = Encoding.UTF8.GetBytes(
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SOAP + "\"><soap:Body>"
            + sCuerpo + "</soap:Body></soap:Envelope>");
        ctx.Response.StatusCode = iEstado;
        ctx.Response.ContentType = "text/xml; charset=utf-8";
        ctx.Response.ContentLength64 = datos.Length;
        ctx.Response.OutputStream.Write(datos, 0, datos.Length);
        ctx.Response.Close();
    }
}
