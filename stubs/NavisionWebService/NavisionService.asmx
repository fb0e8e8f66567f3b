<%@ WebService Language="C#" Class="NavisionService" %>
// Stand-in for the ERP's web service that the site calls (src/localhost/NavisionService.cs): the same four
// operations, answered from NavisionData.xml, which is read once and held in memory while the service runs.

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml.Linq;

[WebService(Namespace = "http://tempuri.org/")]
public class NavisionService : WebService
{
    static readonly XElement data = XElement.Load(HttpRuntime.AppDomainAppPath + "NavisionData.xml");

    static IEnumerable<XElement> Company(string companyName)
    {
        return data.Elements("Company").Where(c => (string)c.Attribute("Name") == companyName);
    }

    static XElement Document(string companyName, string typeAndNo)
    {
        return Company(companyName).Elements("SalesHeader").FirstOrDefault(
            d => (string)d.Attribute("DocumentType") + "," + (string)d.Attribute("No") == typeAndNo);
    }

    static DataTable NewTable(string dataSetName, string tableName)
    {
        DataSet dataSet = new DataSet(dataSetName);
        dataSet.Namespace = "http://tempuri.org/" + dataSetName + ".xsd";
        return dataSet.Tables.Add(tableName);
    }

    [WebMethod]
    public DataSet GetCompany()
    {
        DataTable table = NewTable("Company", "Company");
        table.Columns.Add("Name", typeof(string));
        lock (data)
            foreach (XElement company in data.Elements("Company"))
                table.Rows.Add((string)company.Attribute("Name"));
        return table.DataSet;
    }

    [WebMethod]
    public DataSet GetSalesDocument(string CompanyName)
    {
        DataTable table = NewTable("SalesDocument", "SalesHeader");
        table.Columns.Add("DocumentType", typeof(int));
        table.Columns.Add("No", typeof(string));
        table.Columns.Add("SellToCustomerName", typeof(string));
        lock (data)
            foreach (XElement document in Company(CompanyName).Elements("SalesHeader"))
                table.Rows.Add((int)document.Attribute("DocumentType"), (string)document.Attribute("No"),
                    (string)document.Attribute("SellToCustomerName"));
        return table.DataSet;
    }

    [WebMethod]
    public DataSet GetSalesDocumentDetail(string CompanyName, int DocumentType, string DocumentNo)
    {
        DataTable table = NewTable("SalesDocumentDetail", "SalesLine");
        table.Columns.Add("DocumentType", typeof(int));
        table.Columns.Add("DocumentNo", typeof(string));
        table.Columns.Add("LineNo", typeof(int));
        table.Columns.Add("Description", typeof(string));
        table.Columns.Add("Quantity", typeof(decimal));
        lock (data)
        {
            XElement document = Document(CompanyName, DocumentType + "," + DocumentNo);
            if (document != null)
                foreach (XElement line in document.Elements("SalesLine"))
                    table.Rows.Add(DocumentType, DocumentNo, (int)line.Attribute("LineNo"),
                        (string)line.Attribute("Description"), (decimal)line.Attribute("Quantity"));
        }
        return table.DataSet;
    }

    [WebMethod]
    public string RunNavisionProcess(string CompanyName, string FunctionName, string ParameterList)
    {
        lock (data)
        {
            if (FunctionName == "Synchronize")
                return Company(CompanyName).Any() ? "Completed" : "Unknown company: " + CompanyName;
            if (FunctionName != "PostSalesDocument")
                return "Unknown function: " + FunctionName;
            XElement document = Document(CompanyName, ParameterList);
            if (document == null)
                return "Sales document " + ParameterList + " does not exist in " + CompanyName + ".";
            if (!document.Elements("SalesLine").Any())
                return "There is nothing to post.";
            document.Remove();
            return "Completed";
        }
    }
}
