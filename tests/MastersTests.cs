/*
 * Calls the masters web service over HTTP, both as plain GET and as SOAP 1.1 posts, after loading
 * data through RepositoryManager. The class belongs to the "BaseDatos" collection, so it never
 * runs at the same time as other tests that share the database. Soap returns the single child of
 * Body, which is either the method response or a Fault. GetMasterTable fills the request used by
 * the master-table tests, and its optional current master name and key restrict results to related
 * values.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Entities;
using RepositoryConnector;
using Xunit;

// Pruebas del servicio web getMasters por HTTP: test.sh lo arranca (./run.sh masters-start, nginx + fastcgi-mono-server4)
// sobre el MariaDB privado; los datos se ponen con RepositoryManager.
[Collection("BaseDatos")]
public class MastersTests
{
	const string Url = "http://127.0.0.1:8008/MasterWS.asmx";
	static readonly XNamespace Ns = "http://master.services.example/";
	static readonly XNamespace Envelope = "http://schemas.xmlsoap.org/soap/envelope/";

	// Llamada SOAP 1.1: devuelve el contenido del Body (la respuesta o el soap:Fault)
	static XElement Soap(string method, params XElement[] parameters)
	{
		// The method element and its parameters sit in the service namespace inside the SOAP Body.
		var request = new XElement(Envelope + "Envelope", new XElement(Envelope + "Body", new XElement(Ns + method, parameters)));
		using (var client = new WebClient())
		{
			client.Headers["Content-Type"] = "text/xml; charset=utf-8";
			// SOAP 1.1 expects SOAPAction to be the quoted namespace followed by the method name.
			client.Headers["SOAPAction"] = "\"" + Ns + method + "\"";
			string response;
			// A fault arrives with an HTTP error status, so WebClient throws. The body is then
			// read from the error response so callers still get the Fault element.
			try { response = client.UploadString(Url, request.ToString()); }
			catch (WebException e) when (e.Response != null) { response = new StreamReader(e.Response.GetResponseStream()).ReadToEnd(); }
			// Single throws if Body holds no child or more than one.
			return XElement.Parse(response).Element(Envelope + "Body").Elements().Single();
		}
	}

	static XElement GetMasterTable(string timeStamp, string resultName, string currentName = null, string currentKey = null)
	{
		// Null content is ignored by XElement, so the current-master elements are left out when
		// not given.
		return Soap("GetMasterTable", new XElement(Ns + "request",
			new XElement(Ns + "TimeStamp", timeStamp),
			new XElement(Ns + "Application", "Outlook"),
			currentName == null ? null : new XElement(Ns + "CurrentMasterName", currentName),
			currentKey == null ? null : new XElement(Ns + "CurrentMasterKey", currentKey),
			new XElement(Ns + "ResultMasterName", resultName),
			new XElement(Ns + "EnabledItemsOnly", false)));
	}

	[Fact]
	public void LookupsAnswerOverHttpGetAndSoap()
	{
		// Users and offices are cleared first, so the office holds only this one user.
		RepositoryManager.RemoveAllUsers();
		RepositoryManager.RemoveAllOffices();
		RepositoryManager.AddOffice("00001", null, "Centro", "centro@agenda.local");
		RepositoryManager.AddUser("ana@agenda.local", "U1", "Ana", null, null, 1);
		RepositoryManager.AddUserToOffice("U1", "00001");

		// A GET with a query string returns a bare XML list without a SOAP envelope.
		XElement users = XElement.Parse(new WebClient().DownloadString(Url + "/GetUserListByOffice?officeCode=00001"));
		Assert.Equal("ana@agenda.local", users.Elements(Ns + "User").Single().Element(Ns + "SmtpAddress").Value);
		XElement office = Soap("GetOfficeByCode", new XElement(Ns + "code", "00001")).Element(Ns + "GetOfficeByCodeResult");
		Assert.Equal("Centro", office.Element(Ns + "Name").Value);
	}

	[Fact]
	public void MasterTableIsSentOnlyWhenTheCallerTimeStampIsOlder()
	{
		RepositoryManager.AddMasterTable("Productos", new[] { new Duple { ID = "00001", Description = "Cuenta" } }, false);
		RepositoryManager.AddMasterTable("Resultados", new[] { new Duple { ID = "1", Description = "Contratado" }, new Duple { ID = "2", Description = "Rechazado" } }, false);
		// Relates product 00001 to result key '1' only.
		AddInTests.Sql("INSERT INTO MastersRelations (IdValue, IdValueRelated) SELECT p.IdValue, r.IdValue FROM ViewMastersValue p "
			+ "JOIN ViewMastersValue r ON r.Name = 'Resultados' AND r.`Key` = '1' WHERE p.Name = 'Productos'");

		// The minimum timestamp is older than any data, so the whole table is returned.
		XElement all = GetMasterTable("0001-01-01T00:00:00", "Resultados").Element(Ns + "GetMasterTableResult");
		Assert.Equal("true", all.Element(Ns + "Result").Value);
		Assert.Equal(new[] { "Contratado", "Rechazado" }, all.Descendants(Ns + "Description").Select(d => d.Value));
		// Filtering by product 00001 leaves only its related result.
		XElement related = GetMasterTable("0001-01-01T00:00:00", "Resultados", "Productos", "00001").Element(Ns + "GetMasterTableResult");
		Assert.Equal("1", related.Descendants(Ns + "ID").Single().Value);

		string lastModified = all.Element(Ns + "LastModified").Value;
		// Passing back the returned LastModified gives Result false, no Values and the same
		// LastModified.
		XElement current = GetMasterTable(lastModified, "Resultados").Element(Ns + "GetMasterTableResult");
		Assert.Equal("false", current.Element(Ns + "Result").Value);
		Assert.Null(current.Element(Ns + "Values"));
		Assert.Equal(lastModified, current.Element(Ns + "LastModified").Value);
	}

	[Fact]
	public void UnknownMasterGivesASoapFault()
	{
		XElement fault = GetMasterTable("0001-01-01T00:00:00", "NoExiste");

		Assert.Equal(Envelope + "Fault", fault.Name);
		// faultstring is unqualified, so it is looked up with no namespace.
		Assert.Contains("El maestro con el nombre especificado no existe", fault.Element("faultstring").Value);
	}
}
