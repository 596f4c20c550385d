/*
 * Exposes office, user, client and master-table lookups as SOAP web methods, each passing its
 * arguments straight to RepositoryManager and returning that result unchanged. Only GetMasterTable
 * adds logic: it reads the named master's last update time and sends rows only when the caller's
 * copy is older, so a caller can keep a copy and poll cheaply. The request and response classes
 * carry that exchange, and the response always reports the server's modification time for the
 * caller to send back next time.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Entities;
using RepositoryConnector;

/// <summary>
/// Names the master table wanted and the time of the copy the caller already holds;
/// CurrentMasterName and CurrentMasterKey together narrow the rows to those related to one entry of
/// another master.
/// </summary>
public class GetMasterTableRequest
{
    public DateTime TimeStamp { get; set; }
    public ApplicationEnum Application { get; set; }
    public string CurrentMasterName { get; set; }
    public string CurrentMasterKey { get; set; }
    public string ResultMasterName { get; set; }

    /// <summary>
    /// Read only on the relation lookup; a plain whole-table fetch ignores it.
    /// </summary>
    public bool EnabledItemsOnly { get; set; }
}
public class GetMasterTableResponse
{
    /// <summary>
    /// False means the caller's copy is current, and Values is then left null.
    /// </summary>
    public bool Result { get; set; }
    public Duple[] Values { get; set; }
    public DateTime LastModified { get; set; }
}
public enum ApplicationEnum
{
    None
    ,Outlook
}
[WebService(Namespace = "http://master.services.example/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class MastersService : System.Web.Services.WebService
{
    [WebMethod]
    public Office[] GetOfficeList()
    {
        return RepositoryManager.GetOfficeList();
    }
    [WebMethod]
    public Office[] GetOfficeListByUser(string user)
    {
        return RepositoryManager.GetOfficeListByUser(user);
    }
    [WebMethod]
    public Office GetOfficeByCode(string code)
    {
        return RepositoryManager.GetOfficeByCode(code);
    }
    [WebMethod]
    public Office GetOfficeBySmtpAddress(string smtpAddress)
    {
        return RepositoryManager.GetOfficeBySmtpAddress(smtpAddress);
    }
    [WebMethod]
    public User[] GetUserList()
    {
        return RepositoryManager.GetUserList();
    }
    [WebMethod]
    public User GetUserByCode(string code)
    {
        return RepositoryManager.GetUserByCode(code);
    }
    [WebMethod]
    public User GetUserBySmtpAddress(string smtpAddress)
    {
        return RepositoryManager.GetUserBySmtpAddress(smtpAddress);
    }
    [WebMethod]
    public User[] GetUserListByOffice(string officeCode)
    {
        return RepositoryManager.GetUserList(officeCode);
    }
    [WebMethod]
    public User[] GetUserListByPartner(string officeCode,string userCode)
    {
        return RepositoryManager.GetUserListByPartner(officeCode,userCode);
    }
    [WebMethod]
    public Client[] GetClientList()
    {
        return RepositoryManager.GetClientList();
    }
    [WebMethod]
    public Client GetClientByDNI(string DNI)
    {
        return RepositoryManager.GetClientByDNI(DNI);
    }
    [WebMethod]
    public Client[] GetClientListByNameSurname(string name,string surname)
    {
        return RepositoryManager.GetClientListByNameSurname(name,surname);
    }
    [WebMethod]
    public GetMasterTableResponse GetMasterTable(GetMasterTableRequest request)
    {
        DateTime lastModifiedDate = RepositoryManager.GetMastersUpdate(request.ResultMasterName);

        // Only a strictly older timestamp triggers a fetch: with TimeStamp 10:00 and a last update
        // of 10:05 rows are returned, while a TimeStamp of exactly 10:05 gives Result false.
        if (request.TimeStamp < lastModifiedDate)
        {
            Duple[] result = null;
            // Both relation fields must be non-empty; if either is missing, the whole table is
            // returned.
            if (!string.IsNullOrEmpty(request.CurrentMasterName) && !string.IsNullOrEmpty(request.CurrentMasterKey))
            {
                result = RepositoryManager.GetMasterTableByRelation(request.CurrentMasterName, request.CurrentMasterKey, request.ResultMasterName, request.EnabledItemsOnly);
            }
            else
            {
                result = RepositoryManager.GetMasterTable(request.ResultMasterName);
            } 

            return new GetMasterTableResponse() { LastModified = lastModifiedDate, Result = true, Values = result };
        }
        else
        {
            return new GetMasterTableResponse() { LastModified = lastModifiedDate, Result = false };

        }
    }
}
