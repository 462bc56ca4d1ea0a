using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography;
using System.Web;

namespace MitaRex.Framework
{
	/// <summary>
	/// Represents the remote licensing service.
	/// </summary>
	public class MitaRexServer
	{
		#region Properties

		private string apiUrl;
		private LicenseServer server;
		private string apiKey;

		#endregion

		#region Constructor


		/// <summary>
		/// Initializes a new instance of the MitaRexServer class.
		/// </summary>
		/// <param name="apiKey">The license api key.</param>
		public MitaRexServer(string apiKey): this(string.Empty, null, apiKey)
		{
		}

		/// <summary>
		/// Initializes a new instance of the MitaRexServer class.
		/// </summary>
		public MitaRexServer(string url, IWebProxy proxy): this(url, proxy, string.Empty)
		{
		}

		/// <summary>
		/// Initializes a new instance of the MitaRexServer class.
		/// </summary>
		public MitaRexServer(string url, IWebProxy proxy, string apiKey)
		{
			if (!String.IsNullOrEmpty(url)) {
				apiUrl = url;
			}
			else {
				// Used whenever the caller passes a null or empty URL, including from the key-only
				// constructor.
				apiUrl = "https://app.licensing.example/Api/api.ashx";
			}
			// The proxy may be null; it goes to LicenseServer unchanged.
			this.server = new LicenseServer(apiUrl, proxy);
			// The key is not checked here; the URL-and-proxy constructor stores an empty key,
			// which is then sent as an empty apikey value.
			this.apiKey = apiKey;
		}


		#endregion

		#region Posts

		/// <summary>
		/// Cancels the subscription of a license.
		/// </summary>
		public string LicenseCancelSubscription(string serialNumber)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			
			string returnValue = this.PostRequest(keys, "mitarex.license.cancelsubscription");
						
			return returnValue;

		}

		/// <summary>
		/// Checks whether a license is active.
		/// </summary>
		public string LicenseActive(string serialNumber)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			
			string returnValue = this.PostRequest(keys, "mitarex.license.active");
						
			return returnValue;

		}
		
		/// <summary>
		/// Reports system information for a license.
		/// </summary>
		public string LicenseCall(string serialNumber, int oSBuild, int oSMajor, int oSMinor, string oSLanguage, long installedRAM, string CPU, string GPU, bool isTerminalServices)
		{
			// Each key is added once. Adding the same name twice would throw ArgumentException
			// before any request is sent.
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("OSBuild", oSBuild.ToString());
			keys.Add("OSMajor", oSMajor.ToString());
			keys.Add("OSMinor", oSMinor.ToString());
			keys.Add("OSLanguage", oSLanguage);
			keys.Add("InstalledRAM", installedRAM.ToString());
			keys.Add("CPU", CPU);
			keys.Add("GPU", GPU);
			keys.Add("IsTerminalServices", isTerminalServices.ToString());
			
			string returnValue = this.PostRequest(keys, "mitarex.license.call");
						
			return returnValue;

		}

		/// <summary>
		/// Activates the subscription of a license.
		/// </summary>
		public string LicenseActivateSubscription(string serialNumber)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			
			string returnValue = this.PostRequest(keys, "mitarex.license.activatesubscription");
						
			return returnValue;

		}



		/// <summary>
		/// Gets the licenses with the given property value.
		/// </summary>
		public string LicensesGetByProperty(string propertyName, string propertyValue)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("name", propertyName);
			keys.Add("value", propertyValue);
			
			string returnValue = this.PostRequest(keys, "mitarex.license.getpropertyvalue");
						
			return returnValue;

		}

		/// <summary>
		/// Checks whether the subscription of a license is active.
		/// </summary>
		public string IsSubscriptionActive(string serialNumber)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			
			string returnValue = this.PostRequest(keys, "mitarex.license.issubscriptionactive");
						
			return returnValue;

		}

		/// <summary>
		/// Revokes a license.
		/// </summary>
		public string LicenseRevoke(string serialNumber)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			
			string returnValue = this.PostRequest(keys, "mitarex.license.revoke");
						
			return returnValue;

		}

		/// <summary>
		/// Checks whether a license is genuine on a machine.
		/// </summary>
		public string IsGenuine(string serialNumber, string hardwareId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("HardwareId", hardwareId);
			
			string returnValue = this.PostRequest(keys, "mitarex.license.isgenuine");
						
			return returnValue;

		}

		/// <summary>
		/// Sends a heartbeat for a machine.
		/// </summary>
		public string HeartBeat(string serialNumber, string hardwareId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("HardwareId", hardwareId);
			
			string returnValue = this.PostRequest(keys, "mitarex.license.heartbeat");
						
			return returnValue;

		}
		
		/// <summary>
		/// Sends a heartbeat for a connection.
		/// </summary>
		public string HeartBeat(string serialNumber, Guid connectionId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("ConnectionId", connectionId.ToString());
			
			string returnValue = this.PostRequest(keys, "mitarex.license.heartbeat2");
						
			return returnValue;

		}

		/// <summary>
		/// Checks in a license for a machine.
		/// </summary>
		public string CheckIn(string serialNumber, string hardwareId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("HardwareId", hardwareId);
			
			string returnValue = this.PostRequest(keys, "mitarex.license.checkin");
						
			return returnValue;

		}
		
		/// <summary>
		/// Checks in a license for a connection.
		/// </summary>
		public string CheckIn(string serialNumber, Guid connectionId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("ConnectionId", connectionId.ToString());
			
			string returnValue = this.PostRequest(keys, "mitarex.license.checkin2");
						
			return returnValue;

		}

		/// <summary>
		/// Gets a connection of a license.
		/// </summary>
		public string GetConnection(string serialNumber, Guid connectionId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("ConnectionId", connectionId.ToString());
			
			string returnValue = this.PostRequest(keys, "mitarex.license.getconnection");
						
			return returnValue;

		}

		/// <summary>
		/// Checks out a license for a machine.
		/// </summary>
		public string CheckOut(string serialNumber, string hardwareId, DateTime checkoutDate, bool allowSameMachine)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("HardwareId", hardwareId);
			// The date has no zero padding and uses the DateTime's own Kind without conversion.
			// For example, month 3, day 5, hour 9, minute 7 and second 2 give "-3-5 9:7:2".
			keys.Add("CheckoutDate", checkoutDate.Year.ToString() + "-" +checkoutDate.Month.ToString() + "-" +checkoutDate.Day.ToString() + " " + checkoutDate.Hour.ToString() + ":" + checkoutDate.Minute.ToString() + ":" + checkoutDate.Second.ToString() );
			keys.Add("AllowSameMachine", allowSameMachine.ToString());
			
			string returnValue = this.PostRequest(keys, "mitarex.license.checkout");
						
			return returnValue;

		}

		/// <summary>
		/// Deactivates a license on a machine.
		/// </summary>
		public string Deactivate(string serialNumber, string hardwareId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("HardwareId", hardwareId);
			
			string returnValue = this.PostRequest(keys, "mitarex.license.deactivate");
						
			return returnValue;

		}

		/// <summary>
		/// Activates a license on a machine.
		/// </summary>
		public string Activate(string serialNumber, string hardwareId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("HardwareId", hardwareId);
			
			string returnValue = this.PostRequest(keys, "mitarex.license.activate");
						
			return returnValue;

		}

		/// <summary>
		/// Adds a license.
		/// </summary>
		public string LicenseAdd(string customerId, string licenseTemplateId, Dictionary<string, string> properties)
		{
			return LicenseAdd(customerId, licenseTemplateId, properties, null);
		}



		/// <summary>
		/// Adds a license with the given serial number.
		/// </summary>
		public string LicenseAdd(string customerId, string licenseTemplateId, Dictionary<string, string> properties, string serialNumber)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("CustomerId", customerId);
			keys.Add("LicenseTemplateId", licenseTemplateId);
			// SerialNumber is sent only when it is non-empty, so null or "" lets the service
			// choose. The three-argument overload always passes null.
			if (!string.IsNullOrEmpty(serialNumber)) {
				keys.Add("SerialNumber", serialNumber);
			}
			// A null dictionary throws NullReferenceException here. An empty dictionary sends
			// neither PropertyNames nor PropertyValues.
			if (properties.Count > 0) {
				List<string> propertyNames = new List<string>();
				List<string> propertyValues = new List<string>();
				// Names and values are read in the same pass, so the two lists stay index-aligned.
				foreach (string key in properties.Keys) {
					propertyNames.Add(key);
					propertyValues.Add(properties[key]);
				}
            // Joined with '|', so a name or value that contains '|' changes the pairing on the
            // receiving side. For example, {a:"1", b:"2"} gives "a|b" and "1|2".
            keys.Add("PropertyNames", string.Join("|", propertyNames.ToArray()));
            keys.Add("PropertyValues", string.Join("|", propertyValues.ToArray()));
			}
			string returnValue = this.PostRequest(keys, "mitarex.license.add");

			return returnValue;
		}


		/// <summary>
		/// Gets a customer by email.
		/// </summary>
		/// <param name="email">Email of the customer to be found</param>
		public string CustomerGetByEmail(string email)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("Email", email);

			string returnValue = this.PostRequest(keys, "mitarex.customer.get");

			return returnValue;
		}

		/// <summary>
		/// Gets the licenses of a customer by email.
		/// </summary>
		/// <param name="email">Email of the customer</param>
		public string CustomerGetLicensesByEmail(string email)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("Email", email);

			string returnValue = this.PostRequest(keys, "mitarex.customer.getlicenses");

			return returnValue;
		}

		/// <summary>
		/// Gets the licenses of a customer by id.
		/// </summary>
		/// <param name="customerId">Customer ID of the customer</param>
		public string CustomerGetLicensesByCustomerId(Guid customerId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			// Sends the same method as CustomerGetLicensesByEmail; the service tells them apart by
			// which key is present.
			keys.Add("CustomerId", customerId.ToString());

			string returnValue = this.PostRequest(keys, "mitarex.customer.getlicenses");

			return returnValue;
		}

		/// <summary>
		/// Gets all customers.
		/// </summary>
		public string CustomerGetAll()
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();

			string returnValue = this.PostRequest(keys, "mitarex.customer.getall");

			return returnValue;
		}

		/// <summary>
		/// Gets all license templates.
		/// </summary>
		public string LicenseTemplateGetAll()
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();

			string returnValue = this.PostRequest(keys, "mitarex.licensetemplate.getall");
			return returnValue;
		}

		/// <summary>
		/// Gets a license.
		/// </summary>
		public string LicenseGet(string serialNumber)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);

			string returnValue = this.PostRequest(keys, "mitarex.license.get");
			return returnValue;
		}

		/// <summary>
		/// Gets the activations of a license.
		/// </summary>
		public string LicenseGetActivations(string serialNumber)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);

			string returnValue = this.PostRequest(keys, "mitarex.license.getactivations");
			return returnValue;
		}

		/// <summary>
		/// Gets the content of a license for a machine.
		/// </summary>
		public string LicenseGetContent(string serialNumber, string hardwareId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("HardwareId", hardwareId);

			string returnValue = this.PostRequest(keys, "mitarex.license.getcontent");
			return returnValue;
		}

		/// <summary>
		/// Sets a property of a license.
		/// </summary>
		public string LicenseSetProperty(string serialNumber, string name, string val)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("name", name);
			keys.Add("value", val);

			string returnValue = this.PostRequest(keys, "mitarex.license.setproperty");
			return returnValue;
		}

		/// <summary>
		/// Sets the maximum number of activations of a license.
		/// </summary>
		public string LicenseSetMaxActivations(string serialNumber, int maxActivations)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			// This key name is all lower case.
			keys.Add("maxactivations", maxActivations.ToString());

			string returnValue = this.PostRequest(keys, "mitarex.license.setmaxactivations");
			return returnValue;
		}

		/// <summary>
		/// Gets the secure storage of a license for a machine.
		/// </summary>
		public string LicenseGetSecureStorage(string serialNumber, string hardwareId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("HardwareId", hardwareId);

			string returnValue = this.PostRequest(keys, "mitarex.license.getsecurestorage");
			return returnValue;
		}

		/// <summary>
		/// Sets the secure storage of a license for a machine.
		/// </summary>
		public string LicenseSetSecureStorage(string serialNumber, Guid connectionId, DateTime firstUse, bool isDaylightSavingsTime, DateTime lastIsGenuine, DateTime lastValidation, int uses, string hardwareId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("SerialNumber", serialNumber);
			keys.Add("ConnectionId", connectionId.ToString());
			keys.Add("FirstUse", firstUse.Year.ToString() + "-" +firstUse.Month.ToString() + "-" +firstUse.Day.ToString() + " " + firstUse.Hour.ToString() + ":" + firstUse.Minute.ToString() + ":" + firstUse.Second.ToString() );
			keys.Add("IsDaylightSavingsTime", isDaylightSavingsTime.ToString());
			keys.Add("LastIsGenuine", lastIsGenuine.Year.ToString() + "-" +lastIsGenuine.Month.ToString() + "-" +lastIsGenuine.Day.ToString() + " " + lastIsGenuine.Hour.ToString() + ":" + lastIsGenuine.Minute.ToString() + ":" + lastIsGenuine.Second.ToString() );
			// Unlike FirstUse and LastIsGenuine, only the date part is sent here; the time of day
			// is dropped.
			keys.Add("LastValidation", lastValidation.Year.ToString() + "-" +lastValidation.Month.ToString() + "-" +lastValidation.Day.ToString());
			keys.Add("Uses", uses.ToString());
			keys.Add("HardwareId", hardwareId);

			string returnValue = this.PostRequest(keys, "mitarex.license.setsecurestorage");
			return returnValue;
		}

		/// <summary>
		/// Gets a customer by id.
		/// </summary>
		public string CustomerGetById(Guid customerId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("CustomerId", customerId.ToString());

			// Shares the method with CustomerGetByEmail; only the key differs.
			string returnValue = this.PostRequest(keys, "mitarex.customer.get");
			return returnValue;
		}

		/// <summary>
		/// Gets a license template by id.
		/// </summary>
		public string LicenseTemplateGetById(Guid licenseTemplateId)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("LicenseTemplateId", licenseTemplateId.ToString());

			string returnValue = this.PostRequest(keys, "mitarex.licensetemplate.get");
			return returnValue;
		}

		/// <summary>
		/// Adds a customer.
		/// </summary>
		public string CustomerAdd(string name, string company, string phone, string email, string street1, string street2, string city, string state, string country, string postalCode)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("Name", name);
			keys.Add("Company", company);
			keys.Add("PhoneNumber", phone);
			keys.Add("Email", email);
			keys.Add("Street1", street1);
			// Null arguments are added as null values and become empty elements in the XML body.
			keys.Add("Street2", street2);
			keys.Add("City", city);
			keys.Add("State", state);
			keys.Add("Country", country);
			keys.Add("PostalCode", postalCode);
			string returnValue = this.PostRequest(keys, "mitarex.customer.add");

			return returnValue;
		}

		/// <summary>
		/// Updates a customer.
		/// </summary>
		public string CustomerUpdate(Guid customerId, string name, string company, string phone, string email, string street1, string street2, string city, string state, string country, string postalCode)
		{
			Dictionary<string, string> keys = new Dictionary<string, string>();
			keys.Add("CustomerId", customerId.ToString());
			keys.Add("Name", name);
			keys.Add("Company", company);
			keys.Add("PhoneNumber", phone);
			keys.Add("Email", email);
			keys.Add("Street1", street1);
			keys.Add("Street2", street2);
			keys.Add("City", city);
			keys.Add("State", state);
			keys.Add("Country", country);
			keys.Add("PostalCode", postalCode);
			string returnValue = this.PostRequest(keys, "mitarex.customer.update");

			return returnValue;
		}
		#endregion

		/// <summary>
		/// Builds an XML parameters document from the keys and sends it URL-encoded, together with
		/// the method and API key, as a single query-style string.
		/// </summary>
		private string PostRequest(Dictionary<string, string> keys, string method)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<parameters>");
			foreach (var key in keys.Keys)
			{
				// Only values are escaped. Key names go into tags as they are, so they must be
				// valid XML element names.
				sb.Append("<" + key + ">" + System.Security.SecurityElement.Escape(keys[key]) + "</" + key + ">");
			}
			sb.Append("</parameters>");

			StringBuilder postData = new StringBuilder();
			postData.Append("?method=" + method);
			// The XML is URL-encoded because it contains characters such as '<', '>' and '&' that
			// would break the query string.
			postData.Append("&data=" + HttpUtility.UrlEncode(sb.ToString()));
			postData.Append("&apikey=" + this.apiKey);

			// The response is returned as raw text, and every public method returns it unchanged.
			return this.server.SendApiRequest(postData.ToString());
		}
	}
}
